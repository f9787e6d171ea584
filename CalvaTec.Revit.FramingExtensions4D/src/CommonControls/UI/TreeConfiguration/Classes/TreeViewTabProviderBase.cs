namespace CalvaTec.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of the configuration tree: its caption and the tag that identifies it.
    /// </summary>
    public abstract class TreeViewTabProviderBase
    {
        public string TAG = "";
        public string DisplayName { get; set; }
    }
}
