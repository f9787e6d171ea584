namespace CalvaTec.Wpf.Styles;

/// <summary>
/// Made by the preloader only so that this library is loaded before a screen opens.
/// </summary>
public class WpfStylesPreload
{
}
