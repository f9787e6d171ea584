namespace CalvaTec.Wpf.Styles.ThemeResources;

/// <summary>
/// The resources of the dark theme.
/// </summary>
internal class DarkTheme : IThemeResources
{
}
