namespace CalvaTec.Wpf.Styles.ThemeResources;

/// <summary>
/// The resources of the light theme.
/// </summary>
internal class LightTheme : IThemeResources
{
}
