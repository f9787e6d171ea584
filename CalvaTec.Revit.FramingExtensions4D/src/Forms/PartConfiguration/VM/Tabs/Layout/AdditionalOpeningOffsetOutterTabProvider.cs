/*
 * Defines the outer sheathing tab for additional opening offset settings, using the shared
 * sheathing layout images Sheathing_LayoutTree_Tab2.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            // Shares this TAG with the inner version. The caption key globalCaptionOuterSheating
            // and the Tab2 images separate them.
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = "globalCaptionOuterSheating".GetString();
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
