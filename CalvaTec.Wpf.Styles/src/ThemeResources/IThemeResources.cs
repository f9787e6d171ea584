namespace CalvaTec.Wpf.Styles.ThemeResources;

/// <summary>
/// One set of theme resources.
/// </summary>
internal interface IThemeResources
{
}
