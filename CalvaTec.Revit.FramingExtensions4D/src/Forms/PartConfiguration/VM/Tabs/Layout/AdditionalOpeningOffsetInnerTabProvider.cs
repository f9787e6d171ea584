/*
 * Defines the inner sheathing tab for additional opening offset settings, using the shared
 * sheathing layout images Sheathing_LayoutTree_Tab1.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // Shares this TAG with AdditionalOpeningOffsetOutterTabProvider. Inner tabs use the
            // Tab1 images and outer tabs use Tab2.
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = "globalCaptionInnerSheating".GetString();
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
