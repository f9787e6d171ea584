/*
 * Runs three commands and their Core against the stub Revit document. Each test gets a new
 * document holding a wall and two structural framing elements, all three selected, each with a
 * writable double parameter named Length. The stub document records every transaction that is
 * started, so a test can check that nothing was started or that exactly one transaction was
 * committed or rolled back.
 */
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CalvaTec.Revit.WallPlus;
using CalvaTec.Revit.WallPlus.Commands;
using Xunit;

namespace CalvaTec.Tests;

public class WallPlusTests
{
    private readonly Document _document = new Document();
    private readonly UIApplication _application;
    /// <summary>
    /// Field initialisers run before the constructor, so these elements have no ids until the
    /// constructor adds them, which gives them 1, 2 and 3 in that order.
    /// </summary>
    private readonly Element _wall = Create(BuiltInCategory.OST_Walls);
    private readonly Element _framing1 = Create(BuiltInCategory.OST_StructuralFraming);
    private readonly Element _framing2 = Create(BuiltInCategory.OST_StructuralFraming);

    public WallPlusTests()
    {
        var uiDocument = new UIDocument(_document);
        uiDocument.Selection.SetElementIds(new[] { _document.AddElement(_wall), _document.AddElement(_framing1), _document.AddElement(_framing2) });
        _application = new UIApplication { ActiveUIDocument = uiDocument };
    }

    private static Element Create(BuiltInCategory category)
    {
        var element = new Element(new Category(category, category.ToString()));
        element.Parameters.Add(new Parameter("Length", StorageType.Double));
        return element;
    }

    [Fact]
    public void EveryCommandIsRefusedByTheLicenceCheck()
    {
        var commandData = new ExternalCommandData { Application = _application };
        IExternalCommand[] commands = { new cModifyFrame(), new cModifyStructuralFramings(), new cModifyStructuralConnections() };

        foreach (var command in commands)
        {
            string message = "";
            // Each command is expected to fail before any transaction starts, which the test name
            // puts down to the licence check.
            Assert.Equal(Result.Failed, command.Execute(commandData, ref message, new ElementSet()));
        }
        Assert.Empty(_document.Transactions);
    }

    [Fact]
    public void NothingOfTheCategorySelectedCancelsWithoutCallback()
    {
        // Only one framing element stays selected, which this command is expected to treat as
        // nothing of its category, so it cancels without running the callback.
        _application.ActiveUIDocument.Selection.SetElementIds(new[] { _framing1.Id });
        bool called = false;

        Assert.Equal(Result.Cancelled, cModifyFrame.Start(_application, () => called = true, false));
        Assert.False(called);
        Assert.Empty(_document.Transactions);
    }

    [Fact]
    public void AnotherActionFails()
    {
        // An action name that Core does not handle is expected to give Failed.
        var core = new Core { UiApp = _application, Action = "cModifyRoofs" };
        core.StartProtected();
        Assert.Equal(Result.Failed, core.Result);
    }

    [Fact]
    public void GoodValueIsSetOnEveryElementAndCommitted()
    {
        bool called = false;
        var core = new Core
        {
            TransactionName = Localization.GetString(typeof(Core).Assembly, "cModifyStructuralFramings", ""),
            CalledFromCLT = () => called = true
        };

        Assert.Equal(Result.Succeeded, core.SetParameterValue(_document, new[] { _framing1, _framing2 }, "Length", "2.5"));

        Assert.All(new[] { _framing1, _framing2 }, e => Assert.Equal(2.5, e.Parameters.First(p => p.Definition.Name == "Length").AsDouble()));
        var transaction = Assert.Single(_document.Transactions);
        Assert.Equal("Modify Structural Framings", transaction.GetName());
        Assert.Equal(TransactionStatus.Committed, transaction.GetStatus());
        // The callback runs after the text 2.5 is set on both elements and committed, while the
        // next test shows it is skipped when the call fails.
        Assert.True(called);
    }

    [Fact]
    public void ValueThatDoesNotReadRollsBack()
    {
        bool called = false;
        var core = new Core { TransactionName = "Modify", CalledFromCLT = () => called = true };

        // The text long does not read as a number, so the call fails and the one transaction it
        // started ends rolled back.
        Assert.Equal(Result.Failed, core.SetParameterValue(_document, new[] { _framing1, _framing2 }, "Length", "long"));

        Assert.Equal(TransactionStatus.RolledBack, Assert.Single(_document.Transactions).GetStatus());
        Assert.False(called);
    }
}
