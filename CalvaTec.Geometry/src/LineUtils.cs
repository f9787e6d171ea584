using Autodesk.Revit.DB;

namespace CalvaTec.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when start matches start and end matches end; a reversed line is not equal.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
