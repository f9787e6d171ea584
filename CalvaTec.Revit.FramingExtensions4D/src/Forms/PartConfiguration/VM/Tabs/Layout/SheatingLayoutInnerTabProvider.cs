/*
 * Defines the inner sheathing tab for sheathing layout settings, using the
 * Sheathing_LayoutTree_Tab1 images from the SheathingLayout folder.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider()
        {
            // The TAG is spelled Sheathing although the class name is spelled Sheating. Lookups by
            // TAG must use this string.
            TAG = "SheathingLayoutTab";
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
