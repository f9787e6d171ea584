/*
 * Defines the outer sheathing tab for division profile settings, using the
 * Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
        {
            // Shares this TAG with DivisionProfileInnerTabProvider, and its images are the same as
            // in the other outer layout tabs.
            TAG = "DivisionProfileTab";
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
