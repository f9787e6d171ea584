/*
 * Sets a Revit view's name from an optional prefix plus a requested name, and logs an error when
 * the view does not end up with that name. With retrying on, it tries up to 50 numbered variants,
 * but the result still reports only whether prefix plus the requested name was applied.
 */
using Autodesk.Revit.DB;
using CalvaTec.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using CalvaTec.Revit.FramingExtensions4D.Resources.ML;
using CalvaTec.WorkshopDrawings.Assembly.Log;
using ML = CalvaTec.Revit.FramingExtensions4D.Resources.ML.SmartAssembliesML;
using CalvaTec.ElementUtils;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.WorkShop;

public class ViewConfigItem
{
    /// <summary>
    /// Set name of view. Return false if the requested name could not be set on the view
    /// </summary>
    /// <param name="tryToSetOtherNameIfFailedToSetPassedOne">if true new name preserving number at the end of name will be created and set</param>
    public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
    {
        try
        {
            // A null view or blank combined name skips all work and returns true.
            if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
            {
                if (tryToSetOtherNameIfFailedToSetPassedOne)
                {
                    string newNameBase = name;
                    string numberLess = newNameBase;
                    // Strips trailing digits to get a base for numbered variants, keeping at least
                    // one character, so "Plan12" gives "Plan".
                    while (numberLess.Length > 1 && char.IsDigit(numberLess[numberLess.Length - 1]))
                    {
                        numberLess = numberLess.Substring(0, numberLess.Length - 1);
                    }

                    for (int i = 1; i <= 50; i++)
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + newNameBase);
                            // Success is judged by reading the name back.
                            if (view.GetViewName() == viewNamePrefix + newNameBase)
                            {
                                break;
                            }
                            else
                            {
                                // Variants take the form base, space, counter, so "Plan12" then
                                // tries "Plan 1", "Plan 2".
                                if (numberLess[numberLess.Length - 1] != ' ')
                                {
                                    numberLess += " ";
                                }
                                newNameBase = numberLess + i.ToString();
                                continue;
                            }
                        }
                        catch
                        {
                            // When setting throws, the counter goes after the full name with no
                            // space, so "Plan12" becomes "Plan121".
                            newNameBase = name + i.ToString();
                            continue;
                        }
                    }
                }
                else
                {
                    view.SetViewName(viewNamePrefix + name);
                }
                // Compares against the requested name, so a numbered variant being set still logs
                // and returns false.
                if (view.GetViewName() != viewNamePrefix + name)
                {
                    if (addErrorsToLog)
                    {
                        AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(ML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                    }
                    return false;
                }
            }
        }
        catch
        {
            // Exceptions outside the retry loop also log and return false.
            if (addErrorsToLog)
            {
                AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(ML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
            }
            return false;
        }
        return true;
    }
}
