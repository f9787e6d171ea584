/*
 * Carries mark settings that also name a framing and a framing layer. It writes both to an
 * element's parameters of the same names, then hands the element to the inherited Apply.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.Mark;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils;
using CalvaTec.Revit.FramingExtensions4D.Classes.Utils.Generic;
using CalvaTec.Revit.FramingExtensions4D.Models;
using Autodesk.Revit.DB;
using FF.FramingManagment.ElementUtils;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Joins.CutTypes;

public class MarkParametersWithFramingLayer : MarkParameters
{
    public MarkParametersWithFramingLayer()
    {
    }

    public string Framing { get; set; }
    public string FramingLayer { get; set; } = "";

    /// <summary>
    /// Framing starts as null and FramingLayer as an empty string. Both are written before the base
    /// call, which receives the same element and flag.
    /// </summary>
    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
        FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
        FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);
        base.Apply(element, applyFmWoodGrade);
    }
}
