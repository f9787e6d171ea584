using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CalvaTec.Licensing;

namespace CalvaTec.Revit.WallPlus
{
    /// <summary>
    /// Shared body of the modify commands: Action names the command, which decides the category of
    /// the selected elements that the parameter editor changes. Result holds the outcome once Start
    /// or StartProtected returns.
    /// </summary>
    public class Core
    {
        public UIApplication UiApp { get; set; }
        public string Action { get; set; }
        public string TransactionName { get; set; }
        public System.Action CalledFromCLT { get; set; }
        public Result Result { get; private set; } = Result.Failed;

        /// <summary>
        /// Runs the action only when the licence server grants the product; refused, the result is
        /// Failed and nothing else runs.
        /// </summary>
        public void Start()
        {
            if (!LicenceServer.IsLicensed("CalvaTec.Revit.WallPlus"))
            {
                Result = Result.Failed;
                return;
            }
            StartProtected();
        }

        /// <summary>
        /// Runs the action without the licence check: the selected elements of the action's category
        /// go to the editor, and the value picked there is set on each of them.
        /// </summary>
        public void StartProtected()
        {
            BuiltInCategory category;
            switch (Action)
            {
                case "cModifyFrame":
                    category = BuiltInCategory.OST_Walls;
                    break;
                case "cModifyStructuralFramings":
                    category = BuiltInCategory.OST_StructuralFraming;
                    break;
                case "cModifyStructuralConnections":
                    category = BuiltInCategory.OST_StructConnections;
                    break;
                default:
                    Result = Result.Failed;
                    return;
            }

            var document = UiApp.ActiveUIDocument.Document;
            var elements = UiApp.ActiveUIDocument.Selection.GetElementIds()
                .Select(document.GetElement)
                .Where(e => e?.Category != null && e.Category.Id.IntegerValue == (int)category)
                .ToList();
            if (elements.Count == 0)
            {
                Result = Result.Cancelled;
                return;
            }

            // Only the writable parameters that every selected element has can be edited together.
            var parameterNames = elements[0].Parameters
                .Where(p => !p.IsReadOnly)
                .Select(p => p.Definition.Name)
                .Where(name => elements.All(e => e.Parameters.Any(p => !p.IsReadOnly && p.Definition.Name == name)))
                .Distinct()
                .ToList();

            if (!ShowEditor(parameterNames, out var parameterName, out var value))
            {
                Result = Result.Cancelled;
                return;
            }
            Result = SetParameterValue(document, elements, parameterName, value);
        }

        /// <summary>
        /// Sets the value, read by each parameter's storage type, on every element in one
        /// transaction named TransactionName. A value that does not read as that type rolls the
        /// transaction back and gives Failed; else it commits and calls CalledFromCLT.
        /// </summary>
        public Result SetParameterValue(Document document, IList<Element> elements, string parameterName, string value)
        {
            using (var transaction = new Transaction(document, TransactionName))
            {
                transaction.Start();
                foreach (var element in elements)
                {
                    var parameter = element.Parameters.First(p => !p.IsReadOnly && p.Definition.Name == parameterName);
                    if (!SetValue(parameter, value))
                    {
                        transaction.RollBack();
                        return Result.Failed;
                    }
                }
                transaction.Commit();
            }
            CalledFromCLT?.Invoke();
            return Result.Succeeded;
        }

        private static bool SetValue(Parameter parameter, string value)
        {
            var culture = CultureInfo.InvariantCulture;
            switch (parameter.StorageType)
            {
                case StorageType.Integer:
                    return int.TryParse(value, NumberStyles.Integer, culture, out var integer) && parameter.Set(integer);
                case StorageType.Double:
                    return double.TryParse(value, NumberStyles.Float, culture, out var number) && parameter.Set(number);
                case StorageType.ElementId:
                    return int.TryParse(value, NumberStyles.Integer, culture, out var id) && parameter.Set(new ElementId(id));
                case StorageType.String:
                    return parameter.Set(value);
                default:
                    return false;
            }
        }

        /// <summary>
        /// The editor window; kept apart so that the rest of Core runs without WPF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShowEditor(List<string> parameterNames, out string parameterName, out string value)
        {
            var window = new ModifyParametersWindow(parameterNames);
            var accepted = window.ShowDialog() == true && window.ParameterName != null;
            parameterName = window.ParameterName;
            value = window.Value;
            return accepted;
        }
    }
}
