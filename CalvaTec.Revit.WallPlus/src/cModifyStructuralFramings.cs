/*
 * Revit external command that hands the work to Core under the action key
 * "cModifyStructuralFramings", which is also the localization key for the transaction name, and
 * returns the Result Core sets.
 */
using Ac.Mui;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace CalvaTec.Revit.WallPlus
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public class cModifyStructuralFramings : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var core = new Core
            {
                UiApp = commandData.Application,
                Action = "cModifyStructuralFramings",
                TransactionName = Localization.GetString("cModifyStructuralFramings")
            };

            core.Start();
            return core.Result;
        }
    }
}
