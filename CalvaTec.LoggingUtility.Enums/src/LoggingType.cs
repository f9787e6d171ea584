/*
 * Five logging kinds, each tagged with a Description attribute giving its display label.
 */
using System.ComponentModel;

namespace CalvaTec.LoggingUtility.Enums
{
  public enum LoggingType
  {
    /// <summary>
    /// As first member, Empty is zero and the enum's default value.
    /// </summary>
    [Description("EMPTY")]
    Empty,
    [Description("DEBUG")]
    Debug,
    [Description("ERROR")]
    Error,
    [Description("SOFT ERROR")]
    SoftError,
    [Description("HARD ERROR")]
    HardError
  }
}
