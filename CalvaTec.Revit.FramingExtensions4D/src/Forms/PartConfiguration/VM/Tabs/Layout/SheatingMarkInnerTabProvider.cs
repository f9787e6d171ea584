/*
 * Defines the inner sheathing tab for sheathing mark settings, using the Sheathing_LayoutTree_Tab1
 * images from the SheathingLayout folder.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkInnerTabProvider()
        {
            // This TAG keeps the Sheating spelling of the class name, unlike the layout tabs'
            // SheathingLayoutTab.
            TAG = "SheatingMarkTab";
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
