/*
 * Defines the membrane nailing tab for CNC settings, with a localized caption, an English default
 * text and MembraneNailing_Tab images.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab"; 
            DisplayName = "globalCaptionMembraneNailing".GetString("Membrane Nailing");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            // With a non-floor host and no steel tool, the default images resolve to
            // Tabs\CNC\MembraneNailing_Tab_2D.png and MembraneNailing_Tab_3D.png.
            BaseImageName = "MembraneNailing_Tab"; 
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
