using System.ComponentModel;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

/// <summary>
/// Kind of a framing configuration; the Description is the label that lists show.
/// </summary>
public enum ConfigurationType
{
  [Description("<None>")]
  NONE
}
