/*
 * Defines the element identification tab for CNC settings, with a localized caption, an English
 * default text and images named from CNC_Mark_Tab.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab"; 
            DisplayName = "globalCaptionElementIdentification".GetString("Element Identification");
            BaseImagePath = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            // BaseImagePath and BaseImageName must be set before SetDefaultImages, which builds
            // CNC_Mark_Tab_2D.png and CNC_Mark_Tab_3D.png from them.
            BaseImageName = "CNC_Mark_Tab";  
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
