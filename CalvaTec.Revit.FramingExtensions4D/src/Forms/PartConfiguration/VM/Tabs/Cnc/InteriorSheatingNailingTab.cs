/*
 * Sets up the interior sheathing nailing tab. The caption and group box text come from
 * localization codes and default texts supplied by the caller.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // The images are the same CNC_Nailing_Tab1 files used by the exterior tab. Only this
            // TAG separates the two.
            TAG = "InteriorSheatingNailingTab";
            DisplayName = displayNameMlCode.GetString(displayNameDefault);
            GroupBoxDisplayName = groupBoxNameMlCode.GetString(groupBoxNameDefault);
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
