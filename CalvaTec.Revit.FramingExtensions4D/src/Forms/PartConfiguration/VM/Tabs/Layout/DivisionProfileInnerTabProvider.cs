/*
 * Defines the inner sheathing tab for division profile settings, using the
 * Sheathing_LayoutTree_Tab1 images from the SheathingLayout folder.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider()
        {
            // Shares this TAG with DivisionProfileOuterTabProvider, and its images are the same as
            // in the other inner layout tabs.
            TAG = "DivisionProfileTab";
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
