namespace CalvaTec.Wpf.Controls
{
    /// <summary>
    /// Made by the preloader only so that the WPF controls are loaded before a screen opens.
    /// </summary>
    public class Preload
    {
    }
}
