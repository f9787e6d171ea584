/*
 * Defines the nailers position marking tab for CNC settings, with a localized caption, an English
 * default text and NailersMarking_Tab images.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            // The TAG ends in ConfigTab, while the class name ends in ConfigTabProvider. Code that
            // looks the tab up by TAG must use this string.
            TAG = "NailersMarkingConfigTab";
            DisplayName = "globalCaptionNailersMarking".GetString("Position Marking");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
