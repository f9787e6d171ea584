/*
 * Defines an element identification tab whose RefreshTabImages takes an AdvancedConfigVM instead
 * of a SheathingConfigurationVM.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            // Uses the same TAG, caption key and image names as ElementIdNameConfigTab, so the two
            // tabs cannot be told apart by these values.
            TAG = "ElementIdNameConfigTab"; 
            DisplayName = "globalCaptionElementIdentification".GetString("Element Identification");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Mark_Tab";  
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
