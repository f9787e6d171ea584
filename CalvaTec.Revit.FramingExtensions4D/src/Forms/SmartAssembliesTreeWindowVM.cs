using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using CalvaTec.CommonControls.UI.TreeConfiguration.XamlNodes;
using CalvaTec.Revit.ElementExtentions;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.PositioningSystem;
using CalvaTec.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using CalvaTec.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using System;
using System.ComponentModel;

namespace CalvaTec.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Builds the settings tree of four nodes. It keeps each tab's preview images in step with the
    /// settings object by re-running every tab's refresh on any change.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }


        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }

        /// <summary>
        /// The passed settings object replaces the default one from the field initializer. The
        /// aggregator may be null and is handed to the settings as is.
        /// </summary>
        public SmartAssembliesTreeWindowVM(
            SmartAssembliesSettingsVM sas, Prism.Events.IEventAggregator eventAggregator = null) : base((object)sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;

            // Handlers are attached before the tree is built. A change raised before TestInit
            // finishes finds no nodes and refreshes nothing.
            _sas.PropertyChanged += SettingsChangeed;
            // If the priorities chain cannot be reached, the exception is dropped and the window
            // still opens, only without refreshes from priority items.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch (Exception)
            {
            }


            _sas.VisibilityMainElement.PropertyChanged += (_sas.VisibilityMainElement.SettingsChangeed);
            _sas.VisibilityMainElement.PropertyChanged += (_sas.VisibilityMainElement.SettingsChangeed);
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only the priority items present now are subscribed. Items added to the list later do
            // not trigger a refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            TestInit();
        }

        /// <summary>
        /// The order of the Add calls sets the order in which nodes, and tabs within a node, appear
        /// in the tree.
        /// </summary>
        private void TestInit()
        {
            var commonDimensioningTab = new CommonDimensioningInViewTabProvider();
            var dimensioningRulesTab = new DimensioningRulesTabProvider();
            var nonStandartCutsTab = new NonStandartCutsTabProvider();
            var standartCutsTab = new StandartCutsTabProvider();
            var openingsTab = new OpeningsTabProvider();
            var splitOnEqualityTab = new MeSlitOnEqualityTabProvider();

            var smartDimensioningTab = new SmartDimensioningTabProvider();

            string s_p_1 = "Main Element Geometry";
            ObservableCollectionEx<ITreeViewTabProvider> child_tab = new ObservableCollectionEx<ITreeViewTabProvider>();
            child_tab.Add(commonDimensioningTab);
            child_tab.Add(dimensioningRulesTab);
            child_tab.Add(nonStandartCutsTab);
            child_tab.Add(standartCutsTab);
            child_tab.Add(openingsTab);
            child_tab.Add(splitOnEqualityTab);
            TreeViewNodeProvider child_income_1 = new TreeViewNodeProvider(s_p_1, child_tab, "MainElementGeometry");
            child_income_1.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";


            string s_p_2 = "Smart Dimensions";

            ObservableCollectionEx<ITreeViewTabProvider> child_tab_2 = new ObservableCollectionEx<ITreeViewTabProvider>();
            child_tab_2.Add(smartDimensioningTab);

            TreeViewNodeProvider child_income_2 = new TreeViewNodeProvider(s_p_2, child_tab_2, "SmartDimensions");
            child_income_2.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";


            // The first two nodes are added before the last two are built. All four must be in
            // TreeNodes before the initial refresh at the end.
            this.TreeNodes.Add(child_income_1);
            this.TreeNodes.Add(child_income_2);

            var DimensionPriorityTabProvider = new DimensionPriorityTabProvider();


            string s_p_3 = "Dimensioning Priority & Notes";
            ObservableCollectionEx<ITreeViewTabProvider> child_tab_3 = new ObservableCollectionEx<ITreeViewTabProvider>();
            child_tab_3.Add(DimensionPriorityTabProvider);
            TreeViewNodeProvider child_income_3 = new TreeViewNodeProvider(s_p_3, child_tab_3, "DimPriority");
            child_income_3.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";


            var NP4TabProvider = new NotePositioningTabProvider();
            string s_p_4 = "Note Positioning";


            ObservableCollectionEx<ITreeViewTabProvider> child_tab_4 = new ObservableCollectionEx<ITreeViewTabProvider>();
            child_tab_4.Add(NP4TabProvider);


            TreeViewNodeProvider child_income_4 = new TreeViewNodeProvider(s_p_4, child_tab_4, "DimPriority");
            child_income_4.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";


            this.TreeNodes.Add(child_income_3);
            this.TreeNodes.Add(child_income_4);

            // One refresh with null arguments makes every tab match the current settings from the
            // start. The handler never reads its arguments.
            SettingsChangeed(null, null);

        }

        /// <summary>
        /// Looks up RefreshTabImages by name on each tab and passes the settings. Tabs without a
        /// public method of that name are skipped.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var node in this.TreeNodes)
                {
                    foreach (var tagtemp in node.TabsProvider)
                    {
                        // A failure in one tab, including an exception thrown inside its refresh,
                        // is dropped so the remaining tabs still refresh.
                        try
                        {
                            var refreshMethod = tagtemp.GetType().GetMethod("RefreshTabImages");
                            refreshMethod?.Invoke(tagtemp, new object[] { SAS });
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }


    }

    /// <summary>
    /// Tab whose side image shows which dimensionable item is selected in the priority list.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {

        public DimensionPriorityTabProvider() : base()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            TabInnerImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }


        /// <summary>
        /// With Openings selected the side image becomes DimensionPrioritySideRB.png. With nothing
        /// selected it stays DimensionPrioritySide.png, the same image the constructor sets.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string BottomIMageName = "DimensionPrioritySide";
                try
                {
                    // Find returns the first selected item, so at most one suffix is added. An
                    // item type not listed here adds none.
                    var index = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (index != null)
                    {
                        if (index.Item == DimensionableItemType.FramingElement)
                        {
                            BottomIMageName += "HE";
                        }
                        if (index.Item == DimensionableItemType.OverallLength)
                        {
                            BottomIMageName += "OO";
                        }
                        if (index.Item == DimensionableItemType.HorizontalProjections)
                        {
                            BottomIMageName += "HH";
                        }
                        if (index.Item == DimensionableItemType.JointMark)
                        {
                            BottomIMageName += "TD";
                        }

                        if (index.Item == DimensionableItemType.StandartCuts)
                        {
                            BottomIMageName += "SC";
                        }

                        if (index.Item == DimensionableItemType.NonStandartCuts)
                        {
                            BottomIMageName += "NC";
                        }
                        if (index.Item == DimensionableItemType.Openings)
                        {
                            BottomIMageName += "RB";
                        }
                        if (index.Item == DimensionableItemType.PerpendicularCuts)
                        {
                            BottomIMageName += "PC";
                        }
                        if (index.Item == DimensionableItemType.Project)
                        {
                            BottomIMageName += "WS";
                        }
                    }



                }
                catch (Exception)
                {


                }

                TabOutterImage = $@"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\{BottomIMageName}.png";
            }
            catch (Exception)
            {
            }

        }

    }
}
