/*
 * The two theme choices: Light is 0, the default, and Dark is 1.
 */
namespace CalvaTec.Wpf.Styles.ThemeResources;

public enum ThemeType
{
    Light,
    Dark
}
