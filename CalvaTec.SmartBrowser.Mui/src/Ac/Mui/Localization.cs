using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui;

/// <summary>
/// Looks up captions by code in the string table (ML.resources) that each assembly embeds. A code
/// the table lacks gives the default, else the code itself.
/// </summary>
public static class Localization
{
    private static readonly Dictionary<Assembly, ResourceManager?> Tables = new Dictionary<Assembly, ResourceManager?>();

    /// <summary>
    /// Not inlined, so the table read is the one of the assembly that calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string code)
            => GetString(Assembly.GetCallingAssembly(), code, code);

    public static string GetString(Assembly assembly, string code, string defaultValue)
    {
        var text = Find(assembly, code);
        if (text != null)
            return text;
        return string.IsNullOrEmpty(defaultValue) ? code : defaultValue;
    }

    /// <summary>
    /// The text found for name, or name itself, is formatted with the arguments.
    /// </summary>
    public static string GetString(Assembly assembly, string name, object?[]? arguments)
    {
        var text = GetString(assembly, name, name);
        return arguments == null ? text : string.Format(text, arguments);
    }

    /// <summary>
    /// Sets the Text of the container and of every control under it from the container assembly's
    /// table, by control Name; a control without an entry keeps its text.
    /// </summary>
    public static void SetControlsText(Control container)
    {
        SetText(container.GetType().Assembly, container);
    }

    private static void SetText(Assembly assembly, Control control)
    {
        var text = string.IsNullOrEmpty(control.Name) ? null : Find(assembly, control.Name);
        if (text != null)
            control.Text = text;
        foreach (Control child in control.Controls)
            SetText(assembly, child);
    }

    private static string? Find(Assembly assembly, string code)
    {
        ResourceManager? table;
        lock (Tables)
        {
            if (!Tables.TryGetValue(assembly, out table))
            {
                table = assembly.GetManifestResourceInfo("ML.resources") == null ? null : new ResourceManager("ML", assembly);
                Tables.Add(assembly, table);
            }
        }
        return table?.GetString(code);
    }
}
