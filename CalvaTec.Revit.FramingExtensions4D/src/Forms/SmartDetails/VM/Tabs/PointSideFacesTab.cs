/*
 * Defines the tab for point side faces, handing the add and remove callbacks and the availability
 * checks straight to MouseMoveChangeImageTabBase, then setting its tag and inner image.
 */
using System;
using System.Runtime.InteropServices;
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using CalvaTec.Wpf.Extensions.EventsHandlers.WeakAction;
using Autodesk.Revit.DB;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // The pack URI points into the same resource folder as the end-faces tab; the file
            // name goes through LocalizedFileNameProvider first, so only that final segment
            // changes.
            TabInnerImage = "pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(System.IntPtr hObject);
    }
}
