namespace CalvaTec.Wpf.Styles.ThemeResources;

/// <summary>
/// The resources that every theme shares.
/// </summary>
internal class CommonTheme : IThemeResources
{
}
