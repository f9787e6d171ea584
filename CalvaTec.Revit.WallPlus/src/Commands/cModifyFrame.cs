/*
 * Revit external command that builds a Core with the action key "cModifyFrame" and a localized
 * transaction name, starts it and returns the Result it reports; Execute goes through the static
 * Start, so other code can run the same path directly.
 */
using Ac.Mui;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace CalvaTec.Revit.WallPlus.Commands
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public class cModifyFrame : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }
        public static Result Start(UIApplication uiApp, Action calledFromCLT = null, bool checkForLicence = true)
        {
            var core = new Core
            {
                UiApp = uiApp,
                Action = "cModifyFrame",
                TransactionName = Localization.GetString("cChangeFramingParametersDEBUG"),
            };
            core.CalledFromCLT = calledFromCLT;
            // With checkForLicence false the run goes through StartProtected instead of Start;
            // calledFromCLT is handed to Core unchanged and stays null by default.
            if (checkForLicence) core.Start();
            else core.StartProtected();
            return core.Result;
        }


    }
}
