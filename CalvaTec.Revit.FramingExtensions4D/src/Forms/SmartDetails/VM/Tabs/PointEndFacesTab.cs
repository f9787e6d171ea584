/*
 * Defines the tab for point end faces, passing the add and remove callbacks and the availability
 * checks unchanged to MouseMoveChangeImageTabBase, then setting its tag and inner image.
 */
using System;
using System.Runtime.InteropServices;
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using CalvaTec.Wpf.Extensions.EventsHandlers.WeakAction;
using Autodesk.Revit.DB;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // The image is a WPF pack URI into this assembly's Tabs image folder, and only its
            // last segment varies, since the file name passes through LocalizedFileNameProvider
            // before being appended.
            TabInnerImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(System.IntPtr hObject);
    }
}
