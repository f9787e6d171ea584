namespace CalvaTec.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Text-changed behaviour of the tree list view; the preloader makes one to load its library.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
