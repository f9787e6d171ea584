/*
 * Builds one shared resource set plus a per-theme dictionary, filled at construction with light
 * and dark entries that callers can replace or extend.
 */
using System.Collections.Generic;
using CalvaTec.Wpf.Styles.ThemeResources;

namespace CalvaTec.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources? CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources?> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources?>();

    public AvailableThemeResources()
    {
        this.CommonResources = new CommonTheme();

        // Dictionary.Add throws on a duplicate key, so each theme type can be registered only once
        // here.
        this.ThemesResources.Add(ThemeType.Light, new LightTheme());
        this.ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }

}
