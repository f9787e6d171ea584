/*
 * Defines the start and end connection tab for outer sheathing, with images from the
 * Start-End-Connection-Outer folder.
 */
using Ac.Mui;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter :MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            // Shares this TAG with FreeStartEndInner and FreeEndEndTabProvider. The caption key
            // and images set it apart.
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
