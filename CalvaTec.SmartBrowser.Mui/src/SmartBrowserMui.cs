/*
 * Forwards Ac.Mui Localization calls, choosing which assembly each string lookup is made against.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ac.Mui;

namespace CalvaTec.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    /// <summary>
    /// NoInlining stops inlining into a caller, which would make GetExecutingAssembly report the
    /// caller's assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue="")
            => Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
    /// <summary>
    /// Looks up against the caller's assembly instead; NoInlining keeps that caller correct.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object?[]? arguments)
            => Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
    public static void SetControlsText(Control container)
            => Localization.SetControlsText(container);
}
