/*
 * Pairs a Revit dimension with an independent tag in one settable value.
 */
using Autodesk.Revit.DB;
namespace CalvaTec.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
public class DimensionAndTag
{
    public Dimension Dimension { get; set; }
    public IndependentTag Tag { get; set; }
    /// <summary>
    /// Stores both arguments unchanged, without null checks.
    /// </summary>
    public DimensionAndTag(Dimension dimension, IndependentTag tag)
    {
        this.Dimension = dimension;
        this.Tag = tag;
    }
}
