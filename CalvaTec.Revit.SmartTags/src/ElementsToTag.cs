/*
 * Bundles a view, a list of host or linked elements, and a tagging configuration into one mutable
 * object.
 */
using System.Collections.Generic;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using CalvaTec.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;

namespace CalvaTec.Revit.SmartTags
{
    class ElementsToTag
    {
        public View View { get; set; }
        /// <summary>
        /// Like the other properties, this stays null until assigned.
        /// </summary>
        public List<ElementOrLinkedElement> ElementsComb { get; set; }
        public TaggingConfiguration TagConfig { get; set; }
    }
}
