using System.Windows.Controls;

namespace CalvaTec.Wpf.Styles.Controls;

/// <summary>
/// Shows a vector image: the image is the control's Template, set from an icon resource key.
/// </summary>
public class XamlImage : Control
{
}
