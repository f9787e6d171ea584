/*
 * Defines a plain tree view tab that takes its caption and TAG from the caller, with no images or
 * add and remove actions.
 */
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
