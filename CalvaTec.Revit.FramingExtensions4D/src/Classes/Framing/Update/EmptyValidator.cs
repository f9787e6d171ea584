/*
 * Curve validator that accepts any curve, including null, because it never inspects its argument.
 */
using Autodesk.Revit.DB;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            return true;
        }
    }
}
