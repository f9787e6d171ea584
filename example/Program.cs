/*
 * Builds a document holding one wall, two structural framings and one structural connection, and
 * selects all four. It then runs the three modify commands in turn with the same command data and
 * prints each result.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CalvaTec.Revit.WallPlus;
using CalvaTec.Revit.WallPlus.Commands;

namespace CalvaTec.Example
{
    /// <summary>
    /// Plays Revit's part for the WallPlus commands: a document with a wall, two structural framings
    /// and a structural connection, all selected, then each command's Execute as Revit calls it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var document = new Document();
            var wall = new Element(new Category(BuiltInCategory.OST_Walls, "Walls"));
            var framing1 = new Element(new Category(BuiltInCategory.OST_StructuralFraming, "Structural Framing"));
            var framing2 = new Element(new Category(BuiltInCategory.OST_StructuralFraming, "Structural Framing"));
            var connection = new Element(new Category(BuiltInCategory.OST_StructConnections, "Structural Connections"));
            var uiDocument = new UIDocument(document);
            // All four are selected together, so the selection holds elements of each category
            // that Core's Action switch maps to.
            uiDocument.Selection.SetElementIds(new[]
            {
                document.AddElement(wall), document.AddElement(framing1),
                document.AddElement(framing2), document.AddElement(connection)
            });
            var commandData = new ExternalCommandData { Application = new UIApplication { ActiveUIDocument = uiDocument } };

            IExternalCommand[] commands = { new cModifyFrame(), new cModifyStructuralFramings(), new cModifyStructuralConnections() };
            foreach (var command in commands)
            {
                // Execute takes message by ref, so each run starts from a fresh empty string.
                string message = "";
                var result = command.Execute(commandData, ref message, new ElementSet());
                // Prints the command's class name and its Result, such as Succeeded, Cancelled or
                // Failed.
                Console.WriteLine($"{command.GetType().Name}: {result}");
            }
        }
    }
}
