/*
 * Builds the captions, tree icons, preview names and visibility flags for the nodes of a framing
 * settings tree, then writes them onto the live tab collection. A TreeNodesInfoVM holds twenty
 * TreeNodeInfoVM nodes whose field initializers give wall-frame defaults. The static Get…Info
 * factories start from a fresh instance and overwrite icons, previews, captions and visibility for
 * floor, roof, log, nailer, siding, vertical siding and batten configurations, and several of them
 * are layered on each other (log, then siding, then vertical siding or batten).
 * SetTo(TreeNodesInfoVM) hands a prepared set of node objects to another instance, and
 * SetTo(collection) matches tabs by TAG and copies name, image and visibility into them.
 * GetPreviewImage picks a preview name from Ct, Ft, a tag and a stud type, and SetTabNames renames
 * the rule parameters inside the tabs from their stud types; ridge, brace and horizontal nogging
 * visibility follow the global concrete-tool and open-all-tree settings.
 */
using Autodesk.Revit.DB.Structure;
using CalvaTec.Revit.FramingDimensioning.MiscConfiguration;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Studs;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.StudViewModel;
using CalvaTec.Revit.FramingExtensions4D.Classes.Mark;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using CalvaTec.Revit.FramingExtensions4D.Forms.RP;
using CalvaTec.Wpf.Extensions.ObservableCollections;
using System;
using System.Linq;
using System.Text;

namespace CalvaTec.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree node plus the host type and configuration they were
    /// prepared for. Each node object is created in a field initializer, so every new instance
    /// starts with its own wall-frame nodes. After SetTo(TreeNodesInfoVM) two instances can hold
    /// the same node objects, so a change made through either one is seen by both.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Backing field for Ct. Nothing here gives it a starting value, so it keeps the enum
        /// default until a factory assigns it or the non-wall path of the two-argument constructor
        /// copies it from the floor or roof data; a plain wall-frame instance never sets it.
        /// </summary>
        private ConfigurationType ct;
        /// <summary>
        /// Host type the nodes were prepared for; GetPreviewImage reads it to decide whether a Wood
        /// configuration gets the Floor prefix.
        /// </summary>
        public FrameHostType Ft
        {
            get { return this._ft; }
            set { _ft = value; }
        }
        
        /// <summary>
        /// Configuration the node set was prepared for; GetPreviewImage picks its preview-name
        /// prefix from it and SetTabNames passes it on to GetTabName for every renamed parameter.
        /// </summary>
        public ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        /// <summary>
        /// Starts as FloorFrame, so an instance made with the parameterless constructor reports a
        /// floor host until a factory or the two-argument constructor sets Ft.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Each node field is built when the instance is created, before any constructor body runs,
        /// so constructors and factories only adjust these defaults. The caption is looked up
        /// through FramingLocalizationUtils at that moment, and the pack URI points at the
        /// wall-frame icon in the Tree resource folder until a factory swaps in a host or
        /// configuration folder.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
             FramingLocalizationUtils.GetString("globalCaptionCommonSettings"),
             "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
             "CommonSettings", 
             "WallFrame");

        /// <summary>
        /// Node setters replace the whole node object rather than its contents;
        /// SetTo(TreeNodesInfoVM) uses them to hand this instance's nodes to another one.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }

        /// <summary>
        /// This fixed English caption is not what the tree shows, because the parameterless
        /// constructor always overwrites it with the host-based or roof caption.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM(
            "Wall Framing", 
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
            "WallFraming", 
            "OpeningFrame");

        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        /// <summary>
        /// The window, door and opening nodes are also where GetPreviewImage falls back to a stored
        /// preview name when a stud type has no fixed name.
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionWindowFraming"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
            "WindowFraming", 
            "OpeningFrame");

        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionDoorFraming"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png",
            "DoorFraming", 
            "DoorFraming");

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png",
            "OpeningFraming", 
            "OpeningFrame");

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionLConnection"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png",
            "LConnection", 
            "OpeningFrame");

        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionTConnection"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png",
            "TConnection", 
            "OpeningFrame");

        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        /// <summary>
        /// The parameterless constructor assigns this caption again from the key
        /// globalCaptionFConnection, so that key, not the one used here, is what an instance ends
        /// up with.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", 
            "FConnection", 
            "OpeningFrame");

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png",
            "VConnection", 
            "OpeningFrame");

        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        /// <summary>
        /// Hidden in the log set and tied to IsConcreteVisible in the siding-based sets; the floor
        /// and roof factories show it with a floor ridge caption.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionRidgeStud"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", 
            "Ridge", 
            "OpeningFrame");

        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }

        /// <summary>
        /// The two-argument constructor changes this node's icon and strings for steel and again
        /// for non-wall hosts, and the log, siding and batten factories overwrite its caption.
        /// SetTo(collection) copies it into tabs tagged Nogging and also Bridging.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging1"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
            "Nogging",
            "Nogging");

        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        /// <summary>
        /// SetTo(collection) copies this node into tabs tagged Nogging2 and Bridging2; most
        /// factories give it an icon of its own instead of the shared Noging.png.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging2"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
            "Nogging", 
            "Bridging");

        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        /// <summary>
        /// Every siding-based factory rewrites its caption and icon; GetBattenInfo finally resets
        /// the caption to the same localized key used here.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", 
            "Nogging",
            "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }


        /// <summary>
        /// Captioned from the horizontal service hole key; the floor and roof factories switch it
        /// to the Floor variant of that key.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", 
            "Nogging",
            "HorizontalServiceHoles");

        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }

        /// <summary>
        /// Shown by the log, nailer and siding-based factories; SetTabNames leaves the parameters
        /// in a tab tagged HorAdditionalElements with their existing names.
        /// </summary>
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
            "Nogging", 
            "AddHorElement");

        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }

        /// <summary>
        /// SetTo(collection) looks up this node's tab by the tag VerHoleElements rather than the
        /// property name, and SetTabNames skips that same tag.
        /// </summary>
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabVerticalServiceHoles"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", 
            "Nogging",
            "AddVerHoles");

        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }

        /// <summary>
        /// Starts with the same icon as VertHolesElements; the floor and roof factories give it
        /// DetailsOnHorizontal.png from their own folder.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnStud"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", 
            "Nogging", 
            "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }

        /// <summary>
        /// Hidden in the log, nailer and siding-based sets; SetTabNames does not rename the
        /// parameters in its tab.
        /// </summary>
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", 
            "Nogging",
            "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        /// <summary>
        /// The floor and roof factories assign this caption again from the same key.
        /// </summary>
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", 
            "Nogging",
            "AddVerElement");

        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }

        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionBracing"),
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", 
            "Brace", 
            "Bracing");

        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }
        #region ctr
        /// <summary>
        /// Builds the node set for a host type and material. The chained parameterless constructor
        /// runs first, so its caption changes are already in place. For a non-wall host the roof or
        /// floor factory builds a separate instance whose nodes, Ct and Ft are adopted through
        /// SetTo; any host other than WallFrame and RoofFrame takes the floor data.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // For non-wall hosts SetTo below replaces this with the factory's value, so Ft ends up
            // as RoofFrame or FloorFrame; the local ft is still used for the icon folder further
            // down.
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    GetFloorInfo().SetTo(this);
                }
            }
            // Steel switches both nogging nodes to the Bridging icon and strings. For non-wall
            // hosts the icon part is replaced again below, so steel keeps the Bridging icon only
            // on wall frames.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every material and host, so Nogging2's preview name is Bridging after
            // construction even when the floor or roof factory had given it a prefixed name.
            _nogging2.PreviewResourceImage = "Bridging";
            if (ft != FrameHostType.WallFrame)
            {
                // The folder comes from the enum name, so RoofFrame gives
                // Tree\RoofFrame\Noging.png and ContinuousNoging.png, the same paths the roof
                // factory sets; a host value needs a resource folder of the same name for these
                // icons to resolve.
                string hostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Sets captions that depend on global state, so two instances made under different global
        /// hosts get different wall-framing captions. Every factory starts from this constructor,
        /// either directly or through the two-argument one.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Joins the global host string and the localized Framing caption with one space.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            // Roof hosts replace the joined caption entirely with the roof stud and plate caption.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            }
            // L, T and V get the same keys their field initializers used; only FConnection's key
            // differs from its initializer.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");

            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");

            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");

            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }
        #endregion
        #region Get 
        /// <summary>
        /// Returns a new wood floor node set with FloorFrame icons, floor captions, floor
        /// visibility and preview names prefixed with Floor. Each call makes a fresh instance,
        /// which matters because the prefixing below would stack if it were applied twice to the
        /// same object.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // The parameterless constructor is used because the two-argument constructor itself
            // calls this factory for floor hosts, and calling it here would recurse without end.
            TreeNodesInfoVM t = new TreeNodesInfoVM();
            t.Ft = FrameHostType.FloorFrame;
            t.Ct = ConfigurationType.Wood;
            t.CommonSettings.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            t.WallFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            t.WindowFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            t.DoorFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            t.OpeningFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            t.LConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            t.TConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            t.FConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            t.VConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            t.Ridge.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            
            t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            
            t.Brace.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

            t.HorAdditionalElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            t.VerAdditionalElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";

            t.CutOpenings.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            t.DetailsOnHorElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            t.DetailsOnStud.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            t.VertHolesElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // CommonSettings gets a complete preview name instead of a prefix, so it is left out
            // of the prefixing block below.
            t.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            t.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            t.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            t.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            t.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            t.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            // Floor sets show window framing and ridge and hide door framing and the L, T and V
            // connections; F connection, the nogging nodes and the detail nodes keep the
            // visibility their node objects were created with.
            t.WindowFraming.IsVisible = true;
            t.DoorFraming.IsVisible = false;

            t.Ridge.IsVisible = true;
            t.LConnection.IsVisible = false;
            t.TConnection.IsVisible = false;
            t.VConnection.IsVisible = false;
            t.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Prepends the host word to each stored preview name, so a name of OpeningFrame
            // becomes FloorOpeningFrame; applying it again would give FloorFloorOpeningFrame.
            // Brace keeps its name without the prefix.
            string prefix = "Floor";
            t.WallFraming.PreviewResourceImage = prefix + t.WallFraming.PreviewResourceImage;
            t.WindowFraming.PreviewResourceImage = prefix + t.WindowFraming.PreviewResourceImage;
            t.DoorFraming.PreviewResourceImage = prefix + t.DoorFraming.PreviewResourceImage;
            t.OpeningFraming.PreviewResourceImage = prefix + t.OpeningFraming.PreviewResourceImage;
            t.LConnection.PreviewResourceImage = prefix + t.LConnection.PreviewResourceImage;
            t.TConnection.PreviewResourceImage = prefix + t.TConnection.PreviewResourceImage;
            t.FConnection.PreviewResourceImage = prefix + t.FConnection.PreviewResourceImage;
            t.VConnection.PreviewResourceImage = prefix + t.VConnection.PreviewResourceImage;
            t.Ridge.PreviewResourceImage = prefix + t.Ridge.PreviewResourceImage;
            t.Nogging.PreviewResourceImage = prefix + t.Nogging.PreviewResourceImage;
            t.Nogging2.PreviewResourceImage = prefix + t.Nogging2.PreviewResourceImage;
            t.VerticalNogging.PreviewResourceImage = prefix + t.VerticalNogging.PreviewResourceImage;
            t.Brace.PreviewResourceImage = t.Brace.PreviewResourceImage;

            return t;
        }
        /// <summary>
        /// Follows the same steps as GetFloorInfo but uses the RoofFrame icon folder, the
        /// RoofWallFrame common preview and the Roof prefix; captions and visibility are the floor
        /// ones, including the Floor resource keys.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM t = new TreeNodesInfoVM();
            t.Ft = FrameHostType.RoofFrame;
            t.Ct = ConfigurationType.Wood;
            t.CommonSettings.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            t.WallFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            t.WindowFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            t.DoorFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            t.OpeningFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            t.LConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            t.TConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            t.FConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            t.VConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            t.Ridge.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";

            t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";

            t.Brace.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";

            t.HorAdditionalElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            t.VerAdditionalElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";

            t.CutOpenings.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            t.DetailsOnHorElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            t.DetailsOnStud.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            t.VertHolesElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            t.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            t.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            t.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            t.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            t.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            t.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            t.WindowFraming.IsVisible = true;
            t.DoorFraming.IsVisible = false;

            t.Ridge.IsVisible = true;
            t.LConnection.IsVisible = false;
            t.TConnection.IsVisible = false;
            t.VConnection.IsVisible = false;
            t.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Same prefixing as the floor factory, so OpeningFrame becomes RoofOpeningFrame.
            string prefix = "Roof";
            t.WallFraming.PreviewResourceImage = prefix + t.WallFraming.PreviewResourceImage;
            t.WindowFraming.PreviewResourceImage = prefix + t.WindowFraming.PreviewResourceImage;
            t.DoorFraming.PreviewResourceImage = prefix + t.DoorFraming.PreviewResourceImage;
            t.OpeningFraming.PreviewResourceImage = prefix + t.OpeningFraming.PreviewResourceImage;
            t.LConnection.PreviewResourceImage = prefix + t.LConnection.PreviewResourceImage;
            t.TConnection.PreviewResourceImage = prefix + t.TConnection.PreviewResourceImage;
            t.FConnection.PreviewResourceImage = prefix + t.FConnection.PreviewResourceImage;
            t.VConnection.PreviewResourceImage = prefix + t.VConnection.PreviewResourceImage;
            t.Ridge.PreviewResourceImage = prefix + t.Ridge.PreviewResourceImage;
            t.Nogging.PreviewResourceImage = prefix + t.Nogging.PreviewResourceImage;
            t.Nogging2.PreviewResourceImage = prefix + t.Nogging2.PreviewResourceImage;
            t.VerticalNogging.PreviewResourceImage = prefix + t.VerticalNogging.PreviewResourceImage;
            t.Brace.PreviewResourceImage = t.Brace.PreviewResourceImage;

            return t;
        }
        /// <summary>
        /// Builds the wood-log node set on a wall-frame instance, so the floor or roof copy step of
        /// the two-argument constructor does not run and Ft stays WallFrame. Icons come from the
        /// Log folder, and most preview names are set to complete Log names rather than prefixed.
        /// GetSidingInfo, and through it GetVerticalSidingInfo and GetBattenInfo, start from this
        /// result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The default material is Wood, so the steel branch is skipped; the Bridging preview
            // that constructor gives Nogging2 is replaced below.
            TreeNodesInfoVM t =new TreeNodesInfoVM(FrameHostType.WallFrame);
            t.Ct = ConfigurationType.WoodLog;
            t.CommonSettings.ResourceImage =
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            t.CommonSettings.PreviewResourceImage = "LogWallFrame";
            t.WallFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            t.WindowFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            t.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            t.DoorFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            t.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            t.OpeningFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            t.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            t.LConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            t.TConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            t.FConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            t.VConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            t.Ridge.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";



            // Each nogging node gets both a preview name and an icon here; Nogging2's icon is
            // overwritten again at the end of the method.
            t.Nogging.PreviewResourceImage = "LogOpeningFrame";
            t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            t.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            t.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

            // A fixed English caption, not a localized key.
            t.Nogging.DisplayName = "Wood Log";

            t.Brace.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

            // Log sets hide brace, ridge, cut openings, vertical holes and both detail nodes, and
            // show all four connections and both additional-element nodes.
            t.Brace.IsVisible = false;
            t.Ridge.IsVisible = false;
            t.LConnection.IsVisible = true;
            t.TConnection.IsVisible = true;
            t.VConnection.IsVisible = true;
            t.FConnection.IsVisible = true;

            t.CutOpenings.IsVisible = false;
            t.HorAdditionalElements.IsVisible = true;
            t.DetailsOnStud.IsVisible = false;
            t.VerAdditionalElements.IsVisible = true;
            t.VertHolesElements.IsVisible = false;
            t.DetailsOnHorElements.IsVisible = false;



            // Replaces the LogOpeningFrame preview set earlier, so door framing ends up with the
            // bottom-plate-cut preview.
            t.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

            t.LConnection.PreviewResourceImage = "LogOpeningFrame";
            t.TConnection.PreviewResourceImage = "LogOpeningFrame";
            t.FConnection.PreviewResourceImage = "LogOpeningFrame";
            t.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Being the last assignment, this leaves Nogging2 with the general Tree\Noging.png
            // icon instead of the Log one.
            t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return t;
        }
        /// <summary>
        /// Builds a nailer node set on a wall-frame instance with Ct taken from the caller, Nail
        /// folder icons and NailerWallFrame as the common preview. Apart from CommonSettings,
        /// preview names and captions stay at the wall defaults.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft,ConfigurationType cf)
        {

            TreeNodesInfoVM t = new TreeNodesInfoVM(FrameHostType.WallFrame);
            t.Ct = cf;
            t.CommonSettings.ResourceImage =
                "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            t.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            t.WallFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            t.WindowFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            t.DoorFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            t.OpeningFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            t.LConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            t.TConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            t.FConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            t.VConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            t.Ridge.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";

            t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";

            t.Brace.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            // Hides brace, cut openings, vertical holes and the detail nodes, shows Nogging2 and
            // both additional-element nodes, and lets Nogging follow the concrete-tool setting.
            t.Brace.IsVisible = false;
            t.Nogging.IsVisible = IsHorizontalNoggingVisible(t.Ct); //will be false by default when concrete active
            t.Nogging2.IsVisible = true;
            t.TConnection.IsVisible = false;

            t.DetailsOnStud.IsVisible = false;
            t.CutOpenings.IsVisible = false;

            t.HorAdditionalElements.IsVisible = true;
            t.VerAdditionalElements.IsVisible = true;
            t.VertHolesElements.IsVisible = false;
            t.DetailsOnHorElements.IsVisible = false;

            // This later assignment is the one that holds, so TConnection ends up visible.
            t.TConnection.IsVisible = true;
            return t;
        }
        /// <summary>
        /// Takes the siding set, which itself starts from the log set, and switches it to
        /// VerticalSiding. Previews get VerticalSiding names, and the vertical nogging and common
        /// icons come from the VerticalSiding folder. Visibility and captions stay as GetSidingInfo
        /// chose them for the host type.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM tn = GetSidingInfo(ft);
            tn.Ct = ConfigurationType.VerticalSiding;
            tn.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            tn.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tn.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tn.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tn.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            
            tn.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            // Sets the Nogging2 icon for every host, including floor and roof, where GetSidingInfo
            // had given it a Flooring icon.
            tn.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            tn.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tn.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            // The next assignment replaces this icon, so VerticalNogging ends up with
            // VerticalNoging.png, and CommonSettings then uses that same image.
            tn.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            tn.VerticalNogging.ResourceImage =
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            tn.CommonSettings.ResourceImage =
            "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return tn;
        }

        /// <summary>
        /// Turns the log set into a siding set. Wall hosts keep the Log icons with vertical siding
        /// icons and Log previews, while floor and roof hosts get icons from a Floor_Flooring or
        /// Roof_Flooring folder and flooring captions. The block after the if/else applies to every
        /// host and settles cut openings, ridge, brace and the additional and detail nodes.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM t = GetLogInfo(ft);
            t.Ct = ConfigurationType.Siding;
            t.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            t.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding","Horizontal Siding");
            t.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");

            // Any non-wall host other than RoofFrame uses the Floor prefix, so RoofFrame reads
            // from Roof_Flooring and FloorFrame reads from Floor_Flooring.
            if (ft != FrameHostType.WallFrame)
            {
                string prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    prefix = "Roof";
                }
                t.CommonSettings.ResourceImage =
                    "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                t.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                t.WallFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Wall_Framing.png";
                t.WindowFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Window_Framing.png";
                t.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                t.DoorFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Door_Framing.png";
                t.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                t.OpeningFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Opening_Framing.png";
                t.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                t.LConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\L_Connections.png";
                t.TConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\T_Connections.png";
                t.FConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Free_End_Connection.png";
                t.VConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\V_Connections.png";
                t.Ridge.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Ridge.png";

                t.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the Common_Settings icon of the flooring
                // folder.
                t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                t.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                t.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                t.VerticalNogging.ResourceImage =
                "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\FLFlooring.png";

                // A fixed English caption, not a localized key.
                t.Nogging2.DisplayName = "Flooring";
                t.Brace.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Bracing.png";

                t.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                {
                    // The inner braces only group statements, so these flags apply to every floor
                    // and roof siding set. Brace is set here but decided again after the if/else.
                    t.WallFraming.IsVisible = true;
                    t.WindowFraming.IsVisible = true;
                    t.DoorFraming.IsVisible = false;
                    t.LConnection.IsVisible = false;
                    t.FConnection.IsVisible = true;
                    t.Ridge.IsVisible = IsRidgeVisible(t.Ct);
                    t.VConnection.IsVisible = false;
                    t.TConnection.IsVisible = false;
                    t.Nogging2.IsVisible = true;
                    t.Brace.IsVisible = false;
                    t.VerticalNogging.IsVisible = true;
                    t.Nogging.IsVisible = IsHorizontalNoggingVisible(t.Ct); //will be false by default when concrete active

                    t.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");

                    t.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");


                    // These three icons come from the FloorFrame or RoofFrame folders that the
                    // floor and roof factories use, not from the Flooring folder.
                    t.VerAdditionalElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddVer.png";
                    t.HorAdditionalElements.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddHor.png";

                    t.CutOpenings.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\CutOpenings.png";
                }
            }
            else
            {
                // On wall siding, VerticalNogging gets a vertical siding preview and icon, and
                // that icon is replaced a few lines later by VerticalNoging.png; Nogging2 uses
                // NoggingNotAlternating and the general Noging.png icon.
                t.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                t.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                t.VerticalNogging.ResourceImage =
                "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                t.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

                t.LConnection.PreviewResourceImage = "LogOpeningFrame";
                t.TConnection.PreviewResourceImage = "LogOpeningFrame";
                t.FConnection.PreviewResourceImage = "LogOpeningFrame";
                t.VConnection.PreviewResourceImage = "LogOpeningFrame";


                // Wall siding shows the L, F and T connections, and VConnection keeps the visible
                // flag it got from the log set.
                t.LConnection.IsVisible = true;

                t.FConnection.IsVisible = true;
                t.Ridge.IsVisible = IsRidgeVisible(t.Ct);
                t.TConnection.IsVisible = true;
            }

            // Applied after both branches, so these values set the final visibility for every
            // host. Ridge and Brace are hidden only when the concrete tool is active and
            // OPEN_ALL_TREE is off.
            t.CutOpenings.IsVisible = true;
            t.Ridge.IsVisible = IsRidgeVisible(t.Ct);
            t.HorAdditionalElements.IsVisible = true;
            t.VerAdditionalElements.IsVisible = true;
            t.Brace.IsVisible = IsBraceVisible(t.Ct);
            t.DetailsOnStud.IsVisible = false;
            t.VertHolesElements.IsVisible = false;

            t.DetailsOnHorElements.IsVisible = false;
            return t;
        }

        /// <summary>
        /// These three helpers answer from IsConcreteVisible alone, so ridge, brace and horizontal
        /// nogging nodes are shown or hidden together for every configuration.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns true unless the concrete tool is active, and OPEN_ALL_TREE forces true even
        /// then. With the concrete tool off the result is true; with it on and OPEN_ALL_TREE set it
        /// is true; with it on and OPEN_ALL_TREE unset it is false.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Builds on the siding set for the host, sets Ct to Batting and replaces most preview
        /// names with BattenOpeningFrame. Floor and roof hosts then take icons from a Floor_Batten
        /// or Roof_Batten folder, and wall hosts get horizontal nailer captions and icons. Both
        /// paths end with the vertical nogging caption reset from its localized key.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM t = GetSidingInfo(ft);
            t.Ct = ConfigurationType.Batting;
            t.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // A fixed English caption that both branches below replace.
            t.Nogging.DisplayName = "Horizontal Siding";
            t.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            t.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            t.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            t.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            t.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            t.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            t.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            t.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            t.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            t.VConnection.PreviewResourceImage = "BattenOpeningFrame";


            // Same prefix choice as GetSidingInfo: RoofFrame gives Roof_Batten, and any other
            // non-wall host gives Floor_Batten.
            if (ft != FrameHostType.WallFrame)
            {
                string prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    prefix = "Roof";
                }
                t.CommonSettings.ResourceImage =
                    "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Common_Settings.png";
                t.WallFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Wall_Framing.png";
                t.WindowFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Window_Framing.png";
                t.DoorFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Door_Framing.png";
                t.OpeningFraming.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Opening_Framing.png";
                t.LConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\L_Connections.png";
                t.TConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\T_Connections.png";
                t.FConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Free_End_Connection.png";
                t.VConnection.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\V_Connections.png";
                t.Ridge.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Ridge.png";

                t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
                t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
                // VerticalNogging's icon comes from the FloorFrame or RoofFrame folder, not the
                // Batten one.
                t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\ContinuousNoging.png";

                t.Brace.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Bracing.png";

                // Replaces the SidingWallFrame preview set at the top, and moves the L, T and F
                // connection previews from BattenOpeningFrame to BattenFreeEnd.
                t.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                t.Nogging.DisplayName = "Horizontal Nailer";
                t.LConnection.PreviewResourceImage = "BattenFreeEnd";
                t.TConnection.PreviewResourceImage = "BattenFreeEnd";
                t.FConnection.PreviewResourceImage = "BattenFreeEnd";
                {
                    // Floor and roof battens hide the L and T connections and Nogging2; the other
                    // flags keep the values GetSidingInfo left.
                    t.WallFraming.IsVisible = true;
                    t.LConnection.IsVisible = false;
                    t.FConnection.IsVisible = true;
                    t.Ridge.IsVisible = IsRidgeVisible(t.Ct);
                    t.TConnection.IsVisible = false;
                    t.Nogging2.IsVisible = false;
                    t.VerticalNogging.IsVisible = true;
                }
            }
            else
            {
                // Wall battens take the log secondary nogging icon for VerticalNogging and the
                // HorizontalNailer icon for Nogging and CommonSettings; the first Nogging icon
                // assignment is replaced two lines later.
                t.VerticalNogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

                t.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                t.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                
                t.Nogging.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                t.CommonSettings.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                t.Nogging2.ResourceImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                t.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                t.LConnection.IsVisible = true;
                t.FConnection.IsVisible = true;
                t.Ridge.IsVisible = IsRidgeVisible(t.Ct);
            }

            // Runs for every host and replaces the vertical siding or flooring caption that
            // GetSidingInfo set.
            t.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");

            return t;
        }
        #endregion
        /// <summary>
        /// Copies Ct, Ft and all twenty node references into TreeInfo without cloning them, so both
        /// instances then share the same node objects and a later change to one node's icon,
        /// caption or visibility shows through both. A null target is ignored. The two-argument
        /// constructor relies on this to take over the nodes of a floor or roof factory result.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Writes each node's caption, icon and, unless OPEN_ALL_TREE is set, visibility into the
        /// first tab whose TAG matches. Each lookup has its own try so that one failing tag does
        /// not stop the rest, and a null collection makes every lookup throw and be swallowed,
        /// leaving all tabs unchanged. Tags with no matching tab are skipped, and tabs after the
        /// first match for a tag are not touched.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"),this.CommonSettings);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"),this.WallFraming);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"),this.WindowFraming);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"),this.DoorFraming);
            }
            catch (Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"),this.OpeningFraming);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"),this.LConnection);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"),this.TConnection);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"),this.FConnection);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"),this.VConnection);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"),this.Ridge);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"),this.Nogging);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"),this.Nogging2);
            }catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"),this.VerticalNogging);
            }catch(Exception e)
            {
            }
            // A Bridging tab takes the same values as a Nogging tab, so when both tags are present
            // they show the same caption and icon.
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging);
            }
            catch(Exception e)
            {
            }
            try
            {
                // Bridging2 is filled from Nogging2 in the same way that Bridging is filled from
                // Nogging.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2);
            }
            catch (Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings);
            }
            catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), this.Brace);
            }
            catch (Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements);
            }
            catch(Exception e)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements);
            }
            catch(Exception ex)
            {
            }
            try
            {
                // The tab tag is VerHoleElements, which differs from the property name
                // VertHolesElements; SetTabNames skips the same tag.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements);
            }
            catch(Exception ex)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements);
            }
            catch(Exception ex)
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud);
            }
            catch(Exception ex)
            {
            }
        }
        /// <summary>
        /// Copies the caption into Name and the icon into ImageResourceName of the given tab, and
        /// does nothing for a null tab. With OPEN_ALL_TREE on, visibility is left as the tab
        /// already has it, so a tab the tree shows stays shown. Any exception, such as one from a
        /// null nodeInfo, is swallowed.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a node tag and a stud type to a preview name. A prefix chosen from Ct, and from Ft
        /// for Wood, is prepended to a fixed name. Cases with no fixed name return the preview name
        /// stored on the window, door or opening node instead, which already carries its own
        /// prefix.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // Configurations not listed, and Wood on a wall host, get no prefix, while Wood on any
            // non-wall host, roof included, gets Floor. Batting's prefix contains a space, so its
            // names look like Horizontal NailerWallFraming_Top_Plate.
            string prefix = "";
            switch (this.Ct)
            {
                case ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case ConfigurationType.Siding:
                case ConfigurationType.WoodLog:
                    prefix = "Log";
                    break;
                case ConfigurationType.Batting:
                    prefix = "Horizontal Nailer";
                    break;
                case ConfigurationType.Wood:
                    if (this.Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }
                    break;
            }

            try
            {
                switch (tag)
                {
                    // With Ct Wood, Ft FloorFrame, tag WindowFraming and KingStud, this returns
                    // FloorWindowFraming_King_Studs; OpeningFraming uses the same window names.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                    return prefix + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";
                            default:
                                return this.WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                    return prefix + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sills use the window sill preview name.
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                            // Bottom trimmer and bottom cripple studs have no door-specific name
                            // and fall back to the door node's stored preview.
                            case StudType.BottomTrimmerStud:
                            case StudType.BottomCripleStud:
                            default:
                                return this.DoorFraming.PreviewResourceImage;
                        }
                    // Every other tag, including null, lands here and is chosen by stud type; for
                    // BottomStud the tag then picks the cut, not-cut or plain bottom plate name.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }
                           
                            // Nogging studs use the tag itself as the name, so prefix Log and tag
                            // Nogging give LogNogging, and a null tag leaves only the prefix.
                            case StudType.NoggingStud:
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";

                            // WallEndFEnd and any unlisted stud type get the OpeningFrame name
                            // with the prefix.
                            case StudType.WallEndFEnd:
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch (Exception e)
            {
            }
            // Reached only when the switch throws, because every branch above returns.
            return this.OpeningFraming.PreviewResourceImage;

        }

        /// <summary>
        /// Renames the rule parameters inside each tab from their stud type, using GetTabName with
        /// the parameter's GroupName as the fallback and an index suffix for nogging types.
        /// Parameters of double-tab opening providers are descended one level into their rule
        /// collections and renamed the same way. Nested try blocks stop one failing tab or provider
        /// from halting the others.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {

                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            // Null tabs and tabs without a rule provider collection are skipped.
                            if (tab?.RuleParamProvider != null)
                            {

                                // Tabs with these five tags keep all their parameter names; the
                                // match is on exact tag text.
                                if (tab.TAG != "DetailsOnHorElements" && tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                                {
                                    foreach (var r in tab.RuleParamProvider)
                                    {
                                        // Parameters with these four tags keep their own display
                                        // names, and every other parameter is renamed.
                                        if (r.TAG!= "CustomDisplayName" && r.TAG != "CustomHeaderSill" && r.TAG != "JoinedOpeningBottomTrimmer" && r.TAG != "JoinedTrimmerCustomType")
                                        {
                                            var gn = GetTabName(Ct, r.TAG, r.GroupName, r.StudsType, mt);
                                            // The first matching case wins. A NoggingInfoVM gets
                                            // the name followed by what
                                            // GetRomanNumberFromIndexSkipFirst returns for its
                                            // Index, a NoggingBlockVm gets the name followed by
                                            // its GetIndexString, and any other parameter gets the
                                            // plain name.
                                            switch (r)
                                            {
                                                case NoggingInfoVM noggingInfoVM:
                                                    r.DisplayName = gn + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                                    break;
                                                case NoggingBlockVm noggingBlockVm:
                                                    r.DisplayName = gn + noggingBlockVm.GetIndexString();
                                                    break;
                                                default:
                                                    r.DisplayName = gn;
                                                    break;
                                            }
                                            
                                        }
                                        // This check is separate from the skip list above, so a
                                        // double-tab provider tagged CustomHeaderSill,
                                        // JoinedOpeningBottomTrimmer or JoinedTrimmerCustomType
                                        // keeps its own name but still has its inner rules
                                        // renamed.
                                        if (r.TAG != "CustomDisplayName" && r is DoubleTabOpeningRuleParameterProviderBase dTab)
                                        {
                                            try
                                            {
                                                foreach (var set in dTab.RuleParameters)
                                                {
                                                    // Only parameter values that are collections of
                                                    // IRuleParameterExtendedProvider are walked; other
                                                    // values and null entries are skipped.
                                                    if (set.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> rules)
                                                    {
                                                        foreach (var sr in rules)
                                                        {
                                                            if (sr != null)
                                                            {
                                                                if (sr.TAG != "CustomHeaderSill" && sr.TAG != "CustomDisplayName")
                                                                {
                                                                    var gn = GetTabName(Ct, sr.TAG, sr.GroupName, sr.StudsType, mt);
                                                                    switch (sr)
                                                                    {
                                                                        case NoggingInfoVM noggingInfoVM:
                                                                            sr.DisplayName = gn + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                                                            break;
                                                                        case NoggingBlockVm noggingBlockVm:
                                                                            sr.DisplayName = gn + noggingBlockVm.GetIndexString();
                                                                            break;
                                                                        default:
                                                                            sr.DisplayName = gn;
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// Asks StudTypeUtilities.GetEnumName for a name built from stud type, configuration,
        /// material and tab tag, and returns it when it contains visible text. An INVALID stud
        /// type, a null, empty or whitespace answer, or an exception all return defaultValue, which
        /// SetTabNames fills with the parameter's GroupName.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue,StudType st,StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    string newTabName = StudTypeUtilities.GetEnumName(st, ct, mt,tabTag);
                    if (!string.IsNullOrWhiteSpace(newTabName))
                    {
                        return newTabName;
                    }
                }
            }
            catch
            {

            }
            return defaultValue;
        }
    }
}
