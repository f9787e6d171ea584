namespace CalvaTec.Wpf.Extensions
{
    /// <summary>
    /// Made by the preloader only so that the WPF extensions are loaded before a screen opens.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
