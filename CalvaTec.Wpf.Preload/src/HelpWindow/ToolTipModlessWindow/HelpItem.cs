namespace CalvaTec.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless help window; the preloader makes one to load its library.
    /// </summary>
    public class HelpItem
    {
    }
}
