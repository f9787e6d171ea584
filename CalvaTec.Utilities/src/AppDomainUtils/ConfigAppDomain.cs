/*
 * Shares string settings through named data slots on the current AppDomain, so code loaded into
 * the same domain can read component paths, product flags, language, help address and display
 * details without passing them around. Every other getter and setter goes through SetValue and
 * GetValue, which discard exceptions; getters fall back to a default when a slot is missing.
 * InitAppDomain seeds the language, help address, product and sub-product slots and clears the
 * active function, and the product checks later read the sub-product slot back. Values live only
 * as long as the domain.
 */
using Ac.Products;
using CalvaTec.ProgressBar;
using CalvaTec.Utilities;
using CalvaTec.Utilities.WebUtils;
using System;
using System.Windows.Controls;

namespace CalvaTec.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        #region PelreLiaRevitBidExtentionsF76

        /// <summary>
        /// Reads the LibraryPathFull slot, which is a different key from the LibraryPath slot that
        /// SetComponentLibaryPath writes, and no method here writes it; an unset slot gives an
        /// empty string.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.LibraryPathFull", "").ToString();
        }

        /// <summary>
        /// Writes the slot that GetComponentLibaryPath reads back.
        /// </summary>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF76.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.LibraryPath", "").ToString();
        }

        /// <summary>
        /// Uses a CalvaTec.Domain key kept apart from the component library path;
        /// GetComponentLibaryPathDomain reads it back.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("CalvaTec.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("CalvaTec.Domain.LibraryPath", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// No setter here writes this key, so the value must be stored by other code in the domain;
        /// otherwise the result is empty.
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// SetData stores the value under the key for the whole current domain, and a second call
        /// with the same key replaces it. Exceptions are swallowed, so a failed write is silent and
        /// a later read simply returns the caller's default.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any stored object is turned into text with ToString, so data that other code stored
        /// under the same key comes back in its string form; a missing slot or any exception yields
        /// defaulValue.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var data = AppDomain.CurrentDomain.GetData(code);
                if (data != null)
                    return data.ToString();
                return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        /// <summary>
        /// Returns true if either sub-product slot is exactly DOCUMENTATION. The == comparison is
        /// case-sensitive, so "documentation" gives false, and an unset slot reads as "" and also
        /// gives false.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductF76", "") == "DOCUMENTATION")
            {
                return true;
            }



            if (GetValue("ApplicationData_SubProductF76CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the main sub-product slot is checked, and only for CLT or OAK; the CLT-specific
        /// slot that IsSmartDocumentation also reads is not consulted here.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductF76", "") == "CLT" || GetValue("ApplicationData_SubProductF76", "") == "OAK")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Either check is enough; wood framing is tested first.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }

            if (IsSmartDocumentation())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Because this is a public static field, reassigning it moves both SetDesiredLanguage and
        /// GetDesiredLanguage to another slot at once.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// The four slots are written before the cancel button is hidden. SetValue never throws,
        /// but if HideCancelButton does, the catch skips the step that clears the active function.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF76, string ApplicationData_SubProductF76, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF76.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsF76.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductF76", ApplicationData_ProductF76);
                SetValue("ApplicationData_SubProductF76", ApplicationData_SubProductF76);
                CalvaTec.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsF76.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the four-argument setup first; its exceptions are caught inside it, so the display
        /// name is still stored afterwards.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF76, string ApplicationData_SubProductF76, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductF76, ApplicationData_SubProductF76, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsF76.ComponentDisplayName", ComponentDisplayName);
        }


        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsF76.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.ComponentDisplayName", "").ToString();
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsF76.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.ActiveFunction", "").ToString();
        }

        /// <summary>
        /// Falls back to "tools4revit" until a component name has been set.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.ComponentName", "tools4revit").ToString();
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsF76.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.DisplayVersion", "").ToString();
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsF76.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.ProgramDataForlder", "").ToString();
        }

        /// <summary>
        /// GetHelpUrl falls back to an empty string rather than null, so an unset URL still reaches
        /// OpenLink; any failure while opening the link is discarded.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string value = GetHelpUrl();
                if (value != null)
                {

                    HttpLinkLauncher.OpenLink(value);
                }
            }
            catch (Exception)
            {
            }
        }


        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsF76.HelpURL", defaultValue);
        }

        #endregion

        #region CalvaTec

        /// <summary>
        /// Stored under an Ac.RevitTRME key, which GetComponentLibraryUnitType reads back.
        /// </summary>
        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// The slot key is the component's AppGuid parameter value followed by "HelpUrl", so for
        /// AppGuid "abc" the key is "abcHelpUrl". The result is empty when the parameter is missing
        /// or blank, when the slot is unset or blank, or on any exception, including a null
        /// component.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                Parameter param = component.Parameters.Find(x => x.Key == "AppGuid");
                if (param != null)
                {
                    if (!string.IsNullOrWhiteSpace(param.Value))
                    {
                        string resultHelpUrl = GetValue(param.Value + "HelpUrl", "");
                        if (!string.IsNullOrWhiteSpace(resultHelpUrl))
                        {
                            return resultHelpUrl;
                        }
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        #endregion

        #region SmartDock

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// A null, empty or whitespace code is stored as "en", so this setter never leaves the slot
        /// blank.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// The default applies only when the slot was never set, because SetDesiredLanguage never
        /// stores a blank value.
        /// </summary>
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }



        /// <summary>
        /// The caller supplies the fallback, unlike the panel name getter below.
        /// </summary>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Returns "TOOLS 4 BIM" until some code in the domain stores a panel name under
        /// SmartDockVendorPanelNameDomainKey.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

        #endregion
    }
}
