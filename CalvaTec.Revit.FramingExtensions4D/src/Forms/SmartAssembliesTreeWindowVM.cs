/*
 * Builds the four-node settings tree for the smart-assemblies window and keeps each tab's images
 * in step with one shared SmartAssembliesSettingsVM. The constructor stores the settings, hooks
 * change events on the settings object and several of its sub-objects, and then calls BuildTree.
 * BuildTree creates the nodes and their tab providers and ends with one refresh call. Every later
 * settings change goes to SettingsChangeed. It looks up a public RefreshTabImages method on each
 * tab by reflection and passes it the settings, so a tab takes part in refreshes only by declaring
 * that method.
 */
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
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }


        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// This is the object that receives the change subscriptions in the constructor. Assigning
        /// a new one through this setter moves no subscriptions, so SettingsChangeed would refresh
        /// tabs from the new object while events still come from the old one.
        /// </summary>
        public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }

        /// <summary>
        /// The settings are also handed to the base class as an object. The event aggregator is
        /// optional and is stored on the settings as given, null included.
        /// </summary>
        public SmartAssembliesTreeWindowVM(
            SmartAssembliesSettingsVM sas, Prism.Events.IEventAggregator eventAggregator = null) : base((object)sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;

            // Handlers are attached before the tree is built. A change raised before BuildTree
            // finishes finds no nodes and refreshes nothing.
            _sas.PropertyChanged += SettingsChangeed;
            try
            {
                // If MainElementPriorities or its Priorities collection is null, the exception is
                // dropped here and the constructor goes on with the remaining subscriptions.
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch (Exception)
            {
            }


            _sas.VisibilityMainElement.PropertyChanged += (_sas.VisibilityMainElement.SettingsChangeed);
            _sas.VisibilityMainElement.PropertyChanged += (_sas.VisibilityMainElement.SettingsChangeed);
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only the priority items in the list at this moment get the handler.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            BuildTree();
        }

        /// <summary>
        /// Creates the tab providers, groups them into nodes and appends the nodes to TreeNodes in
        /// this order: main geometry, smart dimensions, dimensioning priority, note positioning.
        /// </summary>
        private void BuildTree()
        {
            var commonDimensioningTab = new CommonDimensioningInViewTabProvider();
            var dimensioningRulesTab = new DimensioningRulesTabProvider();
            var nonStandartCutsTab = new NonStandartCutsTabProvider();
            var standartCutsTab = new StandartCutsTabProvider();
            var openingsTab = new OpeningsTabProvider();
            var splitOnEqualityTab = new MeSlitOnEqualityTabProvider();

            var smartDimensioningTab = new SmartDimensioningTabProvider();

            // The first node carries six tabs in this order; the other three nodes carry one tab
            // each.
            ObservableCollectionEx<ITreeViewTabProvider> mainGeometryTabs = new ObservableCollectionEx<ITreeViewTabProvider>();
            mainGeometryTabs.Add(commonDimensioningTab);
            mainGeometryTabs.Add(dimensioningRulesTab);
            mainGeometryTabs.Add(nonStandartCutsTab);
            mainGeometryTabs.Add(standartCutsTab);
            mainGeometryTabs.Add(openingsTab);
            mainGeometryTabs.Add(splitOnEqualityTab);
            TreeViewNodeProvider mainGeometryNode = new TreeViewNodeProvider("Main Element Geometry", mainGeometryTabs, "MainElementGeometry");
            // Node icons are pack URIs into this assembly's resources, resolved at run time, so a
            // renamed image file shows up as a missing icon rather than a build error.
            mainGeometryNode.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";


            ObservableCollectionEx<ITreeViewTabProvider> smartDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider>();
            smartDimensionsTabs.Add(smartDimensioningTab);

            TreeViewNodeProvider smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions", smartDimensionsTabs, "SmartDimensions");
            smartDimensionsNode.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";


            this.TreeNodes.Add(mainGeometryNode);
            this.TreeNodes.Add(smartDimensionsNode);

            var dimensionPriorityTab = new DimensionPriorityTabProvider();


            ObservableCollectionEx<ITreeViewTabProvider> dimensionPriorityTabs = new ObservableCollectionEx<ITreeViewTabProvider>();
            dimensionPriorityTabs.Add(dimensionPriorityTab);
            TreeViewNodeProvider dimensionPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes", dimensionPriorityTabs, "DimPriority");
            dimensionPriorityNode.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";


            var notePositioningTab = new NotePositioningTabProvider();


            ObservableCollectionEx<ITreeViewTabProvider> notePositioningTabs = new ObservableCollectionEx<ITreeViewTabProvider>();
            notePositioningTabs.Add(notePositioningTab);


            TreeViewNodeProvider notePositioningNode = new TreeViewNodeProvider("Note Positioning", notePositioningTabs, "DimPriority");
            notePositioningNode.ImageResourceName = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";


            this.TreeNodes.Add(dimensionPriorityNode);
            this.TreeNodes.Add(notePositioningNode);

            // One refresh after all nodes exist, so the tabs show images for the current settings
            // before any change arrives. Both arguments are null because SettingsChangeed reads
            // neither.
            SettingsChangeed(null, null);

        }

        /// <summary>
        /// Handles every subscribed change the same way and ignores the sender and the property
        /// name. It refreshes all tabs of all nodes, not only the one affected.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var node in this.TreeNodes)
                {
                    foreach (var tab in node.TabsProvider)
                    {
                        // Each tab has its own try, so a tab whose refresh throws does not stop
                        // the tabs after it.
                        try
                        {
                            // GetMethod finds a public method with this exact name; a tab without
                            // one gets null and is skipped by the ?. call. The method must take a
                            // single SmartAssembliesSettingsVM argument, since that is the only
                            // value passed.
                            var refreshMethod = tab.GetType().GetMethod("RefreshTabImages");
                            refreshMethod?.Invoke(tab, new object[] { SAS });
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
    /// Tab for the dimensioning priority node. Its side image changes with the priority item
    /// selected in the settings.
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
        /// Called by reflection from SettingsChangeed. Picks a side image name from the selected
        /// priority item and sets TabOutterImage to it.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                // The base name equals the file name set in the constructor. With no item
                // selected, or with an item type not checked below, the image path stays
                // unchanged.
                string bottomImageName = "DimensionPrioritySide";
                try
                {
                    // Find returns the first item with IsSelected, or null when none is selected;
                    // any later selected items are ignored.
                    var index = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (index != null)
                    {
                        // Item holds one value, so at most one of these checks adds a suffix. For
                        // example, OverallLength turns the name into DimensionPrioritySideOO.
                        if (index.Item == DimensionableItemType.FramingElement)
                        {
                            bottomImageName += "HE";
                        }
                        if (index.Item == DimensionableItemType.OverallLength)
                        {
                            bottomImageName += "OO";
                        }
                        if (index.Item == DimensionableItemType.HorizontalProjections)
                        {
                            bottomImageName += "HH";
                        }
                        if (index.Item == DimensionableItemType.JointMark)
                        {
                            bottomImageName += "TD";
                        }

                        if (index.Item == DimensionableItemType.StandartCuts)
                        {
                            bottomImageName += "SC";
                        }

                        if (index.Item == DimensionableItemType.NonStandartCuts)
                        {
                            bottomImageName += "NC";
                        }
                        if (index.Item == DimensionableItemType.Openings)
                        {
                            bottomImageName += "RB";
                        }
                        if (index.Item == DimensionableItemType.PerpendicularCuts)
                        {
                            bottomImageName += "PC";
                        }
                        if (index.Item == DimensionableItemType.Project)
                        {
                            bottomImageName += "WS";
                        }
                    }



                }
                catch (Exception)
                {


                }

                // With the example above, the path ends in TabSide\DimensionPrioritySideOO.png.
                // The image is only named here; nothing checks that the file exists.
                TabOutterImage = $@"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\{bottomImageName}.png";
            }
            catch (Exception)
            {
            }

        }

    }
}
