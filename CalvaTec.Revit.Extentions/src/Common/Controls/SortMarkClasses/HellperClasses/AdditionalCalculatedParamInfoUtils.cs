/*
 * Defines three fixed identifier strings for parameter entries that are not real document
 * parameters: a by-configuration choice, a create-shared-parameter choice and a calculated sort
 * mark number. The Construct methods build ParamInfo entries that carry these identifiers with
 * localized names, and the string extensions recognize such entries by comparing a uid against the
 * same fields.
 */
using System.Reflection;
using Ac.Mui;
using CalvaTec.BimCore.Enums;
using CalvaTec.BimCore.Models.Parameters;
using Autodesk.Revit.DB;

namespace CalvaTec.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;

public static class AdditionalCalculatedParamInfoUtils
{
    /// <summary>
    /// The factories and the checks read these same fields, so an entry built here passes its
    /// matching check.
    /// </summary>
    public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
    public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
    public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";

    public static ParamInfo ConstructByConfigurationParamInfo()
    {
        return new ParamInfo(ByConfigParamGuid,
            Localization.GetString(Assembly.GetExecutingAssembly(),
                "globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
    }

    public static ParamInfo ConstructCreateSharedParamParamInfo()
    {
        return new ParamInfo(CreateSharedParamGuid,
            Localization.GetString(Assembly.GetExecutingAssembly(),
                "globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
    }

    public static ParamInfo ConstructSortMarkNumberParameterData()
    {
        return new ParamInfo
        {
            Uid = CalculatedSortMarkParamGuid,
            Name = Localization.GetString(Assembly.GetExecutingAssembly(),
                "globalCaptionSortMarkNumber", "Sort Mark Number"),
            Source = ParameterSource.Calculated,
            ParamStorageType = StorageType.Integer,
            IsReadOnly = true
        };
    }

    public static bool IsByConfigParam(this string uid)
    {
        // String equality is ordinal and case-sensitive, so a lowercase or braced form of the same
        // GUID does not match.
        return uid == ByConfigParamGuid;
    }

    public static bool IsCreateSharedParamGuid(this string uid)
    {
        return uid == CreateSharedParamGuid;
    }

    public static bool IsCalculatedSortMarkParamGuid(this string uid)
    {
        return uid == CalculatedSortMarkParamGuid;
    }
}
