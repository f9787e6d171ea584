/*
 * Defines the tab providers behind the settings tree's nodes, each with a fixed tag, display name
 * and side image, plus a RefreshTabImages method that turns the current settings into the file
 * name of the tab's inner preview image. The tree window finds RefreshTabImages on each tab by
 * name through reflection and calls it with the settings object when the tree is built and again
 * on every subscribed settings change. Each refresh starts from a base word, appends suffix
 * letters for the active options and then ".png", and writes the result under a fixed relative
 * folder. Side images are pack URIs set once in the constructors, and the refresh methods in this
 * file only ever assign TabInnerImage.
 */
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using System;
using System.Text;
using CalvaTec.Revit.Extentions;
using CalvaTec.Revit.MenuBuilder.Interfaces;
using CalvaTec.Revit.Extentions.Extentions.LocalSaving;
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using Autodesk.Revit.DB;
using System.ComponentModel;

using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Core;

using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.PositioningSystem;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Common.Offset;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Common.Visibility;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Providers.TemplateProvider;
using CalvaTec.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using CalvaTec.Wpf.Extensions.ObservableCollections;
using CalvaTec.Repository.ModelContext;
namespace CalvaTec.Revit.FramingExtensions4D.Forms
{
    public class OpeningsSettings
    {
        private string CurrentNode = "Main";
        private string CurrentTab = "InView";

    }

    /// <summary>
    /// Each provider below builds its preview file name from a base word plus suffix letters in a
    /// fixed order. Each combination is its own image file, so reordering the checks changes which
    /// file is looked up.
    /// </summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        /// <summary>
        /// The constructor sets no inner image, so TabInnerImage stays at the base class default
        /// until the window's first refresh fills it in.
        /// </summary>
        public CommonDimensioningInViewTabProvider() : base()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";

            // Refreshing does not touch this side image, so it stays fixed for the life of the
            // provider.
            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Reads three checks on MainElementPriorities. The window subscribes to that object's
        /// Priorities item changes, so toggling a priority item re-runs this method.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            // Any exception, such as a missing settings part, keeps the previous preview image.
            try
            {
                string bottomImageName = "CommonDimensioning";
                // Letters follow the order F, S, B. Front and back selected give
                // CommonDimensioningFB.png, and none selected gives CommonDimensioning.png.
                if (settings.MainElementPriorities.Front())
                {
                    bottomImageName += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    bottomImageName += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    bottomImageName += "B";
                }
                bottomImageName += ".png";
                // Only the file name varies here, and the folder prefix is a relative path, unlike
                // the pack URIs used for side images. A flag combination with no matching file
                // still gets assigned, because nothing checks that the file exists.
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }

    }


    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider() : base()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";

        }

        /// <summary>
        /// Only PositioningRule affects this preview, and none of the join flags are read. For
        /// example, ByNormals gives DimensioningRulesNS.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string bottomImageName = "DimensioningRules";
                // PositioningRule holds one value, so at most one of TL and NS is added. Any other
                // rule leaves the bare name.
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    bottomImageName += "TL";
                }
                if (settings.PositioningRule == DimensionPositioningRules.ByNormals)
                {
                    bottomImageName += "NS";
                }
                bottomImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }
    }

    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider() : base()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";

        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string bottomImageName = "NonStandartCuts";
                // This else-if gives the same one rule letter as the two separate ifs in
                // DimensioningRulesTabProvider. The join letter below is then added after it.
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    bottomImageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.ByNormals)
                {
                    bottomImageName += "NS";
                }
                // TopLeft with joining on gives NonStandartCutsTLJ.png.
                if (settings.JoinNonStandartCuts)
                {
                    bottomImageName += "J";
                }
                // The extension is appended last so that every suffix letter sits before ".png".
                bottomImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }

    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider() : base()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";

        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                // Suffix order is the rule letter first, then the join part. TopLeft with only
                // JoinStandartCuts on gives StandartCutsTLJ.png, and a rule other than TopLeft or
                // ByNormals with no joining gives StandartCuts.png.
                string bottomImageName = "StandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    bottomImageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.ByNormals)
                {
                    bottomImageName += "NS";
                }
                // Joining standard with non-standard cuts takes precedence. When both flags are on
                // only JALL is added, e.g. StandartCutsNSJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    bottomImageName += "JALL";
                }
                else if (settings.JoinStandartCuts)
                {
                    bottomImageName += "J";
                }
                bottomImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }

    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider() : base()
        {
            TAG = "Openings";
            DisplayName = "Openings";

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";

        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                // The name is built in three parts, always in this order: the rule letters, the
                // join letter J, then DO or DC.
                string bottomImageName = "Openings";
                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                {
                    bottomImageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.ByNormals)
                {
                    bottomImageName += "NS";
                }
                // J sits between the rule letters and the DO/DC part. TopLeft, not joined, with a
                // threshold of 3 gives OpeningsTLDC.png.
                if (settings.JoinOpeningsInOneLine)
                {
                    bottomImageName += "J";
                }
                // Exactly one of DO and DC is always appended: values above 4 give DO, and 4 or
                // less give DC. ByNormals, joined, with 5 gives OpeningsNSJDO.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    bottomImageName += "DO";
                } else
                {
                    bottomImageName += "DC";
                }
                bottomImageName += ".png";
                // Because DO or DC is always added, no Openings preview name ends directly after
                // the rule or join letters.
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }

    }

    /// <summary>
    /// Tab for splitting dimensions on equality. Its images use the JointDimensions file names.
    /// </summary>
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        /// <summary>
        /// The tag, display name and image names of this tab differ from its class name. The image
        /// files share the JointDimensions base word.
        /// </summary>
        public MeSlitOnEqualityTabProvider() : base()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";

        }

        /// <summary>
        /// Only SplitDimensionsOnEquality is read. The window subscribes to
        /// MainElementSplitOnEquality.PropertyChanged, so toggling it re-runs this refresh, and any
        /// other property on that object does too but yields the same name.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string bottomImageName = "JointDimensions";
                // Splitting on gives JointDimensionsJ.png.
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    bottomImageName += "J";
                }
                bottomImageName += ".png";
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }

    }

    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider() : base()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";

        }

        /// <summary>
        /// All flags come from DimesnionPrioritys.NotePositioningSettings, whose PropertyChanged
        /// the window subscribes to, so any note setting change rebuilds this name.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string bottomImageName = "NotePositioning";

                // Side letters are added only while underlines are on, always in the order T, B,
                // L, R. Corner joining adds C independently. Underlines top and bottom with
                // corners joined give NotePositioningTBC.png.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    // Side flags keep their values while underlines are off but add no letters
                    // then. For example, underlines off with Top set and corners joined gives
                    // NotePositioningC.png.
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        bottomImageName += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        bottomImageName += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        bottomImageName += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        bottomImageName += "R";
                    }
                }

                // This check sits outside the underline block, so C can be appended with or
                // without side letters, always as the last letter.
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    bottomImageName += "C";
                }
                bottomImageName += ".png";
                // With underlines off and corners not joined, the result is the bare
                // NotePositioning.png.
                this.TabInnerImage = @"..\Resources\Images\SM\Tabs\" + bottomImageName;
            }
            catch (Exception)
            {
            }

        }

    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        /// <summary>
        /// Both images are set once here and never change, since RefreshTabImages does nothing.
        /// </summary>
        public SmartDimensioningTabProvider() : base()
        {
            // This tag is the only one here that does not echo its class name.
            TAG = "SmartDimensioningTabTemplate";
            // The display name comes from a localization lookup by key, unlike the fixed English
            // names of the other providers.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");

            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            // This is the only provider here whose inner image is a pack URI set in the
            // constructor instead of a relative path built during refresh.
            TabInnerImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";


        }

        /// <summary>
        /// Reflection still finds and invokes this public method on every settings change, and the
        /// call has no effect.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

        }

    }
}
