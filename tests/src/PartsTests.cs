/*
 * Checks record and helper types from several modules: the text that records print, default
 * captions and GUID checks of calculated parameter entries, SmartBrowserMui text lookups, the
 * empty cut precollector and the line comparer. Revit objects come from the stub Document and
 * Line, and each test builds its own objects.
 */
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using CalvaTec.BimCore.Enums;
using CalvaTec.Geometry;
using CalvaTec.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using CalvaTec.GeometryAnalyzer.Models;
using CalvaTec.Revit.Extentions.Calculate.Heating;
using CalvaTec.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using CalvaTec.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using CalvaTec.SmartBrowser.Mui;
using Xunit;

namespace CalvaTec.Tests;

public class PartsTests
{
    [Fact]
    public void RecordsPrintTheirTextForms()
    {
        var symbol = new FamilySymbol();
        // The first element added to a new stub document gets id 1, which is where symbolId=1 in
        // the expected text comes from.
        new Document().AddElement(symbol);
        var radiator = new RadiatorSymbolInfo(symbol, 500, 2);
        Assert.Equal($"symbolId=1;Power=500;Length=2", radiator.ToString());

        var item = new SortMarkViewItem { CurrentMark = "A1", NewMark = "A2" };
        // Ids and indexes left unset are expected to print as nothing after their labels, not as
        // zero or null.
        Assert.Equal("CurrentMark : A1, New Mark : A2, Sort Mark Id : , Last Sort Mark Id : , Calculated Index : , Last Calculated Index : ", item.ToString());
    }

    [Fact]
    public void CalculatedParamEntriesFallBackToDefaultCaptions()
    {
        var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
        Assert.Equal("<Select Predefined Configuration with Parameter>", byConfig.Name);
        Assert.True(byConfig.Uid.IsByConfigParam());

        var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
        Assert.Equal("Sort Mark Number", sortMark.Name);
        Assert.Equal(ParameterSource.Calculated, sortMark.Source);
        Assert.Equal(StorageType.Integer, sortMark.ParamStorageType);
        Assert.True(sortMark.IsReadOnly);
        Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());
    }

    [Fact]
    public void ByConfigParamMatchIsCaseSensitiveAndFalseForNull()
    {
        // Lower-casing the GUID text breaks the match, so the comparison is expected to be
        // case-sensitive.
        Assert.False(AdditionalCalculatedParamInfoUtils.ByConfigParamGuid.ToLowerInvariant().IsByConfigParam());
        Assert.False(((string)null).IsByConfigParam());
    }

    [Fact]
    public void SmartBrowserMuiGivesDefaultCodeOrFormattedText()
    {
        // An unknown code gives the default when one is passed and the code itself otherwise,
        // while with arguments the text is formatted, so "{0} walls" and 7 give "7 walls".
        Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
        Assert.Equal("noSuchCode", SmartBrowserMui.GetString("noSuchCode"));
        Assert.Equal("7 walls", SmartBrowserMui.GetString("{0} walls", new object[] { 7 }));
    }

    [Fact]
    public void SetControlsTextReadsTheContainerAssemblyTable()
    {
        // CaptionForm belongs to this test assembly, so its captions come from this assembly's
        // table, and the button sits inside a panel to show that nested controls are reached too.
        using var form = new CaptionForm { Name = "CaptionForm", Text = "old" };
        var ok = new Button { Name = "okButton", Text = "OK" };
        var other = new Label { Name = "untranslated", Text = "kept" };
        var panel = new Panel { Name = "panel" };
        panel.Controls.Add(ok);
        form.Controls.Add(panel);
        form.Controls.Add(other);

        SmartBrowserMui.SetControlsText(form);

        Assert.Equal("Caption", form.Text);
        Assert.Equal("Accept", ok.Text);
        // A control whose name has no entry in the table keeps its text.
        Assert.Equal("kept", other.Text);
    }

    [Fact]
    public void EmptyCutsPrecollectorHandsBackItsOwnList()
    {
        var precollector = new CutsPrecollectorEmpty();
        precollector.Cuts.Add(new CutInfo());
        // Assert.Same expects the very list held in Cuts, with the entry added above, even though
        // the first argument is null.
        Assert.Same(precollector.Cuts, precollector.CollectPossibleCuts(null, new System.Collections.Generic.List<FaceInfo>()));
    }

    [Fact]
    public void LineComparerMatchesOnlySameDirectedLines()
    {
        var comparer = new LineComparer();
        var line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
        // This end differs by only 1e-12, and the comparer is expected to treat such a near match
        // as equal.
        var same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3 + 1e-12));
        var reversed = Line.CreateBound(new XYZ(1, 2, 3), new XYZ(0, 0, 0));
        var other = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 4));

        Assert.True(comparer.Equals(line, same));
        // Hash equality is checked only for two lines with identical coordinates, not for the
        // nearly equal pair above.
        Assert.Equal(comparer.GetHashCode(line), comparer.GetHashCode(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3))));
        // Swapping start and end gives a different line to this comparer, so direction counts.
        Assert.False(comparer.Equals(line, reversed));
        Assert.False(comparer.Equals(line, other));
    }
}

/// <summary>A form of this assembly, whose table (src/ML.resx) holds its captions.</summary>
public class CaptionForm : Form
{
}
