/*
 * Defines the T connection tab for inner sheathing. Its caption is read through
 * Localization.GetString, and its images come from the Tabs\T folder.
 */
using Ac.Mui;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public ConnectionTabProvider()
        {
            // The same TAG is used by the L and V corner tabs, so the tab type or image path, not
            // TAG, separates them.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
            BaseImageName = "TConnectionTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
