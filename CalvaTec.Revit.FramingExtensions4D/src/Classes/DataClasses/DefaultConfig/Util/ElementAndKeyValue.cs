/*
 * Holds a Revit element and a KeyValue together, storing both references exactly as passed to the
 * constructor.
 */
using Autodesk.Revit.DB;
using CalvaTec.ElementExtentions.StorageClasses;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util {
    public class ElementAndKeyValue {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Neither argument is checked, so either field may end up null.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue) {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
