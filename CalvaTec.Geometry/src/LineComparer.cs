using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace CalvaTec.Geometry
{
    /// <summary>
    /// Compares two lines for equality
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        /// <summary>
        /// returns true if two given lines are equal
        /// </summary>
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // The hash joins the start and end points' text in that order, so lines with the
                // same end points land in the same bucket.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // If reading an end point throws, the line's own hash code is used instead.
            return obj.GetHashCode();
        }
    }
}
