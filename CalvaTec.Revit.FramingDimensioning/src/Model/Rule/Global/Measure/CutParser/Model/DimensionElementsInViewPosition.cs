namespace CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
/// <summary>
/// Where the dimensioned elements lie relative to the view.
/// </summary>
public enum DimensionElementsInViewPosition
{
    ElementsInFrontOfView,
    ElementsBehindView,
    SideElementsInView
}
