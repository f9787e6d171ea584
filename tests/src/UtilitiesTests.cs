/*
 * Checks the application-domain configuration (product kind, language, help addresses), the file
 * helpers of ApplicationData and the HSL conversions of ColorRGB. xUnit makes a new instance for
 * each test. Its constructor creates a temporary folder, points XDG_CONFIG_HOME at it (on Unix
 * .NET takes the application-data folder from this variable), runs InitAppDomain again and resets
 * two keys. Dispose then deletes the folder. File tests therefore expect paths of the form
 * folder/Product/Sub/name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using CalvaTec.Utilities.AppDomainUtils;
using CalvaTec.Utilities.ColorUtilities;
using Xunit;

namespace CalvaTec.Tests;

/// <summary>
/// These tests share the AppDomain's data; each points the application-data folder at a new
/// temporary one.
/// </summary>
public class UtilitiesTests : IDisposable
{
    /// <summary>
    /// A new GUID in the folder name keeps the folders of separate test instances apart.
    /// </summary>
    private readonly string _appData = Path.Combine(Path.GetTempPath(), "calvatec-" + Guid.NewGuid().ToString("N"));

    public UtilitiesTests()
    {
        Directory.CreateDirectory(_appData);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
        ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "https://help.example");
        // These keys are reset for every instance, since values stored in the AppDomain stay there
        // from one test to the next.
        ConfigAppDomain.SetValue("ApplicationData_SubProductF76CLT", "");
        ConfigAppDomain.SetValue("ApplicationData_SubProductF76_HACK", null);
    }

    public void Dispose()
    {
        // The recursive delete removes every file the test wrote, along with the folders below it.
        Directory.Delete(_appData, true);
    }

    [Fact]
    public void InitAppDomainStoresWhatTheGettersRead()
    {
        ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "https://help.example", "Wall Plus");

        Assert.Equal("https://help.example", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Wall Plus", ConfigAppDomain.GetComponentDisplayName());
        // No active function has been set, so the getter is expected to give an empty string
        // rather than null.
        Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        Assert.False(CalvaTec.ProgressBar.Progress.IsCancelButtonVisible);
        // Product and sub-product become two folder levels under the application-data folder.
        Assert.Equal(Path.Combine(_appData, "Product", "Sub"), ApplicationData.GetApplicationDataAndToolFolder());
    }

    [Theory]
    [InlineData("DOCUMENTATION", true, false)]
    [InlineData("CLT", false, true)]
    [InlineData("OAK", false, true)]
    [InlineData("clt", false, false)]
    public void SubProductDecidesTheProductKind(string subProduct, bool documentation, bool clt)
    {
        // Only exact upper-case names are recognised: DOCUMENTATION marks the documentation kind,
        // CLT and OAK the CLT kind, and lower-case clt neither, while the combined check is true
        // when either one is.
        ConfigAppDomain.InitAppDomain("en", "Product", subProduct, "");

        Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
        Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
        Assert.Equal(documentation || clt, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
    }

    [Fact]
    public void BlankDesiredLanguageIsStoredAsEnglish()
    {
        // A blank language is expected to be stored as en, and the getter's argument is then
        // ignored because a language is stored.
        ConfigAppDomain.SetDesiredLanguage(" ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        ConfigAppDomain.SetDesiredLanguage("fr");
        Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());
    }

    [Fact]
    public void HelpAdressIsReadUnderTheComponentAppGuid()
    {
        var component = new Component();
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

        component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "G-1" });
        // An AppGuid alone is not enough, because the address is read from the value stored under
        // the GUID followed by HelpUrl, here G-1HelpUrl.
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

        ConfigAppDomain.SetValue("G-1HelpUrl", "https://help.example/g1");
        Assert.Equal("https://help.example/g1", ConfigAppDomain.GetHelpAdress(component));
    }

    [Fact]
    public void GetFileNameAppliesTheExistsAction()
    {
        // The ? may not appear in a file name and is expected to come back as _, and backslashes
        // become slashes only so that the path compares with Path.Combine on any system.
        var path = ApplicationData.GetFileName("a?.xml", ApplicationData.FileExistsAction.None);
        Assert.Equal(Path.Combine(_appData, "Product", "Sub", "a_.xml"), path.Replace('\\', '/'));
        File.WriteAllText(path, "x");

        Assert.Equal(path, ApplicationData.GetFileName("a?.xml", ApplicationData.FileExistsAction.None));
        Assert.True(File.Exists(path));

        // With None the existing file is left alone and its path returned, while AddIndex also
        // keeps it and gives a new name with 1 before the extension.
        Assert.EndsWith("a_1.xml", ApplicationData.GetFileName("a?.xml", ApplicationData.FileExistsAction.AddIndex));
        Assert.True(File.Exists(path));

        // DeleteOrAddIndex deletes the existing file and hands back the original name, and Delete
        // below does the same.
        Assert.Equal(path, ApplicationData.GetFileName("a?.xml", ApplicationData.FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(path));

        File.WriteAllText(path, "x");
        Assert.Equal(path, ApplicationData.GetFileName("a?.xml", ApplicationData.FileExistsAction.Delete));
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void GetFileNameInFolderCreatesTheFolderButNotTheFile()
    {
        var folder = Path.Combine(_appData, "new", "folder");

        var path = ApplicationData.GetFileNameInFolder("c.xml", folder, ApplicationData.FileExistsAction.None);
        // This write would fail if the folder were missing, so it shows that GetFileNameInFolder
        // created both new folder levels.
        File.WriteAllText(path, "x");

        Assert.Equal(Path.Combine(folder, "c.xml"), path.Replace('\\', '/'));
        Assert.True(File.Exists(path));
    }

    [Fact]
    public void RenameFileMovesTheFileAndKeepsTheTargetWhenTheSourceIsMissing()
    {
        File.WriteAllText(ApplicationData.GetFilePath("old.xml"), "old");
        ApplicationData.RenameFile("old.xml", "new.xml");
        Assert.False(File.Exists(ApplicationData.GetFilePath("old.xml")));
        Assert.Equal("old", File.ReadAllText(ApplicationData.GetFilePath("new.xml")));

        // The source is gone now, so a second rename must throw an IOException or a derived type
        // such as FileNotFoundException, which ThrowsAny accepts, and must leave new.xml
        // untouched.
        Assert.ThrowsAny<IOException>(() => ApplicationData.RenameFile("old.xml", "new.xml"));
        Assert.Equal("old", File.ReadAllText(ApplicationData.GetFilePath("new.xml")));
    }

    [Fact]
    public void CltProductsUseTheStaticSubProductFolder()
    {
        ConfigAppDomain.InitAppDomain("en", "Product", "CLT", "");
        // For a CLT sub-product the stored static folder name replaces the sub-product in the
        // path, giving Product/Static instead of Product/CLT.
        ConfigAppDomain.SetValue("ApplicationData_SubProductF76StaticFolder", "Static");

        var path = ApplicationData.GetFileName("b.xml", false);

        Assert.Equal(Path.Combine(_appData, "Product", "Static", "b.xml"), path.Replace('\\', '/'));
    }

    public class Settings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    [Fact]
    public void SettingsFileRoundTripsAndMissingFileGivesNull()
    {
        // A missing file is expected to give null, not an exception.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "settings.xml"));

        ApplicationData.SerializeXml(new Settings { Name = "wall", Count = 3 }, "settings.xml");
        var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");

        Assert.Equal("wall", read.Name);
        Assert.Equal(3, read.Count);
    }

    [Fact]
    public void PreservedDatesSurviveARewrite()
    {
        var path = ApplicationData.GetFilePath("dated.xml");
        ApplicationData.SerializeXmlWithPath(new Settings { Name = "old" }, path);
        var written = new DateTime(2020, 1, 2, 3, 4, 5);
        File.SetLastWriteTime(path, written);

        ApplicationData.SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

        Assert.Equal("new", ((Settings)ApplicationData.DeserializeXmlFromPath(typeof(Settings), path)).Name);
        // The content changes but the earlier write time stays, and no .tmp file may be left
        // beside the target.
        Assert.Equal(written, File.GetLastWriteTime(path));
        Assert.False(File.Exists(path + ".tmp"));
    }

    [Fact]
    public void SetLibraryPathsKeepsOneT4BEntry()
    {
        var application = new UIControlledApplication();
        application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
        {
            ["Lib"] = "a", ["T4B Lib"] = "b", ["T4R Lib"] = "c", ["Other"] = "d"
        });

        ApplicationData.SetLibraryPaths(application, "Lib", "new");

        var paths = application.ControlledApplication.GetLibraryPaths();
        // Lib and T4R Lib are expected to go and T4B Lib to take the new path, leaving two
        // entries, while Other is untouched. The stub hands out copies, so this shows only if the
        // method writes back through SetLibraryPaths.
        Assert.Equal(2, paths.Count);
        Assert.Equal("new", paths["T4B Lib"]);
        Assert.Equal("d", paths["Other"]);
    }

    [Fact]
    public void ColorFromHslGivesKnownColours()
    {
        // Hue is a fraction of the colour circle, so 0 is red and 0.5, half way round, is cyan.
        // Full saturation at lightness 0.5 gives pure colours with alpha 255.
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), (Color)ColorRGB.FromHSL(0, 1, 0.5));
        Assert.Equal(Color.FromArgb(255, 0, 255, 255), (Color)ColorRGB.FromHSL(0.5, 1, 0.5));
        // Lightness 0 gives black whatever the hue.
        Assert.Equal(Color.FromArgb(255, 0, 0, 0), (Color)ColorRGB.FromHSL(0.3, 1, 0));
    }

    [Fact]
    public void ColorGivesHueSaturationAndLightness()
    {
        var colour = (ColorRGB)Color.FromArgb(0, 255, 255);
        // Cyan converted back is expected to give hue 0.5, saturation 1 and lightness 0.5,
        // compared to three decimal places.
        Assert.Equal(0.5f, colour.H, 3);
        Assert.Equal(1f, colour.S, 3);
        Assert.Equal(0.5f, colour.L, 3);
    }

    [Fact]
    public void ColorOutsideTheUnitRangeThrows()
    {
        // Lightness above 1 and a negative alpha are expected to throw OverflowException rather
        // than be clamped.
        Assert.Throws<OverflowException>(() => ColorRGB.FromHSL(0, 1, 1.5));
        Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0, 1, 0.5, -1));
    }
}
