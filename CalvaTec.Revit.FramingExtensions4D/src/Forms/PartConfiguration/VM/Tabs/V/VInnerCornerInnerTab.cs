/*
 * Defines the V connection tab for the inner corner, inner sheathing, using LConnectionTree_Tab2
 * image names under the Tabs\V folder.
 */
using Ac.Mui;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab: MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public VInnerCornerInnerTab()
        {
            // Shares this TAG with the L corner tabs, so only the V image folder separates this
            // tab from its L version.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }
    }
}
