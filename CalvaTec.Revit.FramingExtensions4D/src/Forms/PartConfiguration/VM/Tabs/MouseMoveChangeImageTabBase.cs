/*
 * Gives tree view tabs a pair of pictures, a 2D inner image and a 3D outer image, that change
 * while the mouse is over a caption. Subclasses set BaseImagePath and BaseImageName, then call
 * SetDefaultImages. MouseEnterCommand switches both images to variants named by the hovered
 * UiGroupCaption, and MouseLeaveCommand switches them back. Every image path goes through
 * GetBaseImagePath, which reads GLOBAL_STATE at call time. The resource folder therefore depends
 * on the host type and steel tool in effect when the images are set.
 */
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using CalvaTec.Wpf.Extensions.Base;
using CalvaTec.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public int SelectedTypeTabIndex { get; set; }

        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;

        /// <summary>
        /// Expected to end in a backslash, because file names are appended to it directly with no
        /// separator.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        /// <summary>
        /// Used by the fixed tab subclasses, and passes null for both the add and remove actions.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        /// <summary>
        /// Must run after BaseImagePath and BaseImageName are set. Otherwise the names collapse to
        /// _3D.png and _2D.png with no folder.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// Builds the outer image name. An empty or blank parameter gives BaseImageName_3D.png, and
        /// a parameter X gives BaseImageName_3D_X.png, placed after the path from GetBaseImagePath.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Remaps the Images resource tree by text replacement. For example, with a floor host and
        /// a steel tool, the path Resources\Images\Tabs\CNC\ becomes
        /// Resources\ImagesFloorMetal\Tabs\CNC\.
        /// </summary>
        private string GetBaseImagePath()
        {
            var defaultImageResourcesName = "pack://application:,,,/"+ "CalvaTec.Revit.FramingExtensions4D" + ";component\\"+ @"Forms\PartConfiguration\Resources\Images";
            
            // Paths under NonSheathingParts have their own Images tree, so they are matched
            // against a different prefix.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                var defaultNonSheathingImageResourcesName = @"pack://application:,,,/" + "CalvaTec.Revit.FramingExtensions4D" + ";component\\" + @"Forms\PartConfiguration\Resources\NonSheathingParts\Images"; 

                // A floor host always swaps the folder, to a metal or wood tree chosen by
                // IsSteelTool.
                if (GLOBAL_STATE.FRAME_HOST_TYPE == FRAME_HOST_TYPE.FLOOR)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultNonSheathingImageResourcesName, @"pack://application:,,,/" + "CalvaTec.Revit.FramingExtensions4D" + ";component\\" + @"Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(defaultNonSheathingImageResourcesName, @"pack://application:,,,/" + "CalvaTec.Revit.FramingExtensions4D" + ";component\\" + @"Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                    }
                }
                else
                {
                    // Outside floors, only a steel tool swaps the folder, to ImagesM. Non-steel
                    // tools fall through and keep the original path.
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultNonSheathingImageResourcesName, @"pack://application:,,,/"+ "CalvaTec.Revit.FramingExtensions4D" + ";component\\"+ @"Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                    }
                }
            }
            else
            {
                 if (GLOBAL_STATE.FRAME_HOST_TYPE == FRAME_HOST_TYPE.FLOOR)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultImageResourcesName, @"pack://application:,,,/" + "CalvaTec.Revit.FramingExtensions4D" +";component\\"+ @"Forms\PartConfiguration\Resources\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(defaultImageResourcesName, @"pack://application:,,,/"+ "CalvaTec.Revit.FramingExtensions4D" + ";component\\"+ @"Forms\PartConfiguration\Resources\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultImageResourcesName, @"pack://application:,,,/"+ "CalvaTec.Revit.FramingExtensions4D" + ";component\\"+ @"Forms\PartConfiguration\Resources\ImagesM");    
                    }
                }
            }

            // Also reached when the replaced prefix does not occur in BaseImagePath, in which case
            // Replace leaves the text unchanged anyway.
            return BaseImagePath;
        }

        /// <summary>
        /// Builds the inner 2D image the same way as SetSecondaryImage. For example,
        /// CNC_Nailing_Tab1 with parameter X gives CNC_Nailing_Tab1_2D_X.png.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }

        /// <summary>
        /// Kept out of XML serialization. The command is created on first read, and the setter lets
        /// a caller replace it.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get { return _mouseEnterCommand ?? (_mouseEnterCommand = new RelayCommandWithRS(param => MouseEnter(param))); }
            set { _mouseEnterCommand = value; }
        }

        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get { return _mouseLeaveCommand ?? (_mouseLeaveCommand = new RelayCommandWithRS(param => MouseLeave(param))); }
            set { _mouseLeaveCommand = value; }
        }
        
        /// <summary>
        /// Reads the image suffixes from a UiGroupCaption. A blank DisplayImage or
        /// DisplayImageSecondary falls back to that image's default, and each image is handled
        /// separately.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                // A null parameter or one that is not a UiGroupCaption leaves both images as they
                // are.
                if (param != null)
                {
                    var data = param as UiGroupCaption;
                    if (data != null)
                    {
                        if (!String.IsNullOrWhiteSpace(data.DisplayImage))
                        {
                            SetPrimaryImage(data.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!String.IsNullOrWhiteSpace(data.DisplayImageSecondary))
                        {
                            SetSecondaryImage(data.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Ignores its parameter and restores both default images.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
