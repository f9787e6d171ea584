/*
 * Sets up the exterior sheathing nailing tab. The caption and group box text come from
 * localization codes the caller passes together with default texts, so the same class can show
 * different labels.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab: MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // The images are the same CNC_Nailing_Tab1 files used by InteriorSheatingNailingTab
            // and CncNailingTab. Only this TAG separates it from the interior tab.
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = displayNameMlCode.GetString(displayNameDefault);
            GroupBoxDisplayName  = groupBoxNameMlCode.GetString(groupBoxNameDefault);
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
