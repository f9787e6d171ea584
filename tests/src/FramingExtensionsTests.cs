/*
 * Checks small parts of the framing add-in that need no Revit document: how the visibility view
 * model ties Front to Side and Back, how a type missing from the project is matched, what
 * configurations and dimension sides show as names, and the text read from an enum. Each test
 * builds its own objects, so nothing is shared between them.
 */
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using CalvaTec.Revit.FramingExtensions4D.Classes.Measure;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using Tallenex.Revit.Framing4D.Classes.Measure;
using Tallenex.Revit.Framing4D.UI.ViewModels;
using Xunit;

namespace CalvaTec.Tests;

public class FramingExtensionsTests
{
    [Fact]
    public void FrontIsUnlockedOnlyWhileSideAndBackAreOff()
    {
        var visibility = new VisibilityVM { Side = false, Back = false, Front = false };
        visibility.SettingsChangeed(visibility, null);
        Assert.False(visibility.IsMainGeomentryFrontReadOnly);
        Assert.False(visibility.Front);

        // Turning Back on is expected both to lock Front and to force it to true, although Front
        // was false before the call.
        visibility.Back = true;
        visibility.SettingsChangeed(visibility, null);
        Assert.True(visibility.IsMainGeomentryFrontReadOnly);
        Assert.True(visibility.Front);
    }

    [Fact]
    public void CopyConstructorTakesTheFlagsAndGetCopyTheWholeState()
    {
        var visibility = new VisibilityVM { Side = false, Back = true, Front = false, IsMainGeomentryFrontReadOnly = false };

        // The source says Front is unlocked, yet the copy is expected to say locked, so the copy
        // constructor must take the three flags and work the lock out from them (Back is on)
        // instead of copying IsMainGeomentryFrontReadOnly.
        var copy = new VisibilityVM(visibility);
        Assert.True(copy.Back);
        Assert.False(copy.Side);
        Assert.False(copy.Front);
        Assert.True(copy.IsMainGeomentryFrontReadOnly);

        // GetCopy, by contrast, is expected to keep the source's unlocked state as it is.
        Assert.False(visibility.GetCopy().IsMainGeomentryFrontReadOnly);
    }

    [Fact]
    public void MissingTypeMatchesOnNamesAndUidOnly()
    {
        var missing = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "45x95", "U1", 45, 95);

        // Width differs (1 against 45) and the match still holds, while a different UID (U2)
        // breaks it, so only family name, type name and UID count.
        Assert.True(missing.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "U1", Width = 1 }));
        Assert.False(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "U2" }));
        Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
        Assert.False(missing.IsEqaulTo((SerializedType)null));

        // Built from a stored type, the record is expected to take over its sizes, shown here by
        // Depth 95.
        var fromStored = new OriginalTypeInfoNotFoundInCurrentProject(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "U1", Width = 45, Depth = 95 });
        Assert.Equal(95, fromStored.Depth);
        Assert.True(fromStored.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "U1" }));
    }

    [Fact]
    public void DisplayNameFallsBackToNameAndNoneUsesItsDescription()
    {
        // A description of one space counts as blank, so the name is shown, while a real
        // description replaces the name.
        Assert.Equal("Wall A", new FrameConfigurationBase("Wall A", "g", ConfigurationType.NONE, 0, " ").DisplayName);
        Assert.Equal("Shown", new FrameConfigurationBase("Wall A", "g", ConfigurationType.NONE, 0, "Shown").DisplayName);

        var none = FrameConfigurationBase.GetNone();
        Assert.Equal("<None>", none.DisplayName);
        Assert.Equal("-1", none.Guid);
        Assert.Equal(Autodesk.Revit.DB.Structure.StructuralMaterialType.Undefined, none.StrMaterialType);
        // The stub enum carries no attributes, so this expects Wood to come back as its own name.
        Assert.Equal("Wood", EnumHellper.GetDescription(Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood));
    }

    [Theory]
    [InlineData(DimensionElementsInViewPosition.ElementsInFrontOfView, "Elements in front of the view")]
    [InlineData(DimensionElementsInViewPosition.ElementsBehindView, "Elements behind the view")]
    [InlineData(DimensionElementsInViewPosition.SideElementsInView, "Side elements in the view")]
    [InlineData((DimensionElementsInViewPosition)7, "7")]
    public void DimensionSideNameFollowsThePosition(DimensionElementsInViewPosition position, string name)
    {
        // A value outside the enum, 7, is expected to give its number as text instead of throwing.
        Assert.Equal(name, new DimensionSideAndJoinBetweenItem { Position = position }.Name);
    }
}
