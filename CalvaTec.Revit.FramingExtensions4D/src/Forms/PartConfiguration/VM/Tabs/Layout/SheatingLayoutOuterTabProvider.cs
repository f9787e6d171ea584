/*
 * Defines the outer sheathing tab for sheathing layout settings, using the
 * Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
        {
            // The TAG is the same as in SheatingLayoutInnerTabProvider. The caption key and the
            // Tab2 images separate the outer tab.
            TAG = "SheathingLayoutTab";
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
