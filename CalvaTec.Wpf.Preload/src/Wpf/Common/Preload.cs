namespace CalvaTec.Wpf.Common
{
    /// <summary>
    /// Made by the preloader only so that the common WPF library is loaded before a screen opens.
    /// </summary>
    public class Preload
    {
    }
}
