/*
 * Defines the CNC nailing tab. Its caption and group box text both come from the same localization
 * key, and its default images are CNC_Nailing_Tab1_2D.png and CNC_Nailing_Tab1_3D.png in the CNC
 * image folder.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = "globalCaptionSheathingCncNailing".GetString();
            GroupBoxDisplayName = "globalCaptionSheathingCncNailing".GetString();
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
    }
}
