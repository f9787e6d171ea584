// Stand-in for Revit's Autodesk.Revit.DB: plain classes with just the members that the suite calls.
// A document holds its elements by id; a transaction records its name and state; parameters hold a
// value by storage type.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        public ElementId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>True when each coordinate differs by at most 1e-9.</summary>
        public bool IsAlmostEqualTo(XYZ source) =>
            Math.Abs(X - source.X) <= 1e-9 && Math.Abs(Y - source.Y) <= 1e-9 && Math.Abs(Z - source.Z) <= 1e-9;

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public abstract class Curve
    {
        protected XYZ[] EndPoints = new XYZ[2];

        /// <summary>Index 0 is the start, 1 the end; any other index throws.</summary>
        public XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
                throw new ArgumentOutOfRangeException(nameof(index));
            return EndPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ endpoint1, XYZ endpoint2) { EndPoints = new[] { endpoint1, endpoint2 }; }

        /// <summary>
        /// Any two points are accepted here, even equal ones, whereas Revit's Line.CreateBound
        /// throws when the points are too close together to form a line.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum BuiltInCategory
    {
        OST_Walls = -2000011,
        OST_StructuralFraming = -2001320,
        OST_StructConnections = -2001444
    }

    public class Category
    {
        public Category(BuiltInCategory category, string name)
        {
            Id = new ElementId((int)category);
            Name = name;
        }

        public ElementId Id { get; }
        public string Name { get; }
    }

    public class Definition
    {
        public Definition(string name) { Name = name; }

        public string Name { get; }
    }

    public class Parameter
    {
        private object _value;

        public Parameter(string name, StorageType storageType, bool isReadOnly = false)
        {
            Definition = new Definition(name);
            StorageType = storageType;
            IsReadOnly = isReadOnly;
        }

        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; }

        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(string value) => Store(StorageType.String, value);
        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        public int AsInteger() => _value is int i ? i : 0;
        public double AsDouble() => _value is double d ? d : 0;
        public string AsString() => _value as string;
        public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>A read-only parameter, or a value of another storage type, is refused.</summary>
        private bool Store(StorageType type, object value)
        {
            // Nothing here checks for an open transaction, so a value set outside one is kept,
            // whereas Revit refuses to change a parameter of a document that has no open
            // transaction.
            if (IsReadOnly || type != StorageType)
                return false;
            _value = value;
            return true;
        }
    }

    public class Element
    {
        public Element(Category category = null) { Category = category; }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public Category Category { get; }
        public List<Parameter> Parameters { get; } = new List<Parameter>();
    }

    public class FamilySymbol : Element { }
    public class View : Element { }
    public class Dimension : Element { }
    public class IndependentTag : Element { }

    public class ElementSet { }

    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private int _nextId = 1;

        /// <summary>Every transaction started on this document, oldest first.</summary>
        public List<Transaction> Transactions { get; } = new List<Transaction>();

        /// <summary>Adds the element under a new id, as Revit does when an element is created.</summary>
        public ElementId AddElement(Element element)
        {
            element.Id = new ElementId(_nextId++);
            _elements.Add(element.Id, element);
            return element.Id;
        }

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out var element) ? element : null;
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed }

    public class Transaction : IDisposable
    {
        private readonly string _name;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public Transaction(Document document, string name)
        {
            Document = document;
            _name = name;
        }

        public Document Document { get; }

        public string GetName() => _name;
        public TransactionStatus GetStatus() => _status;

        public TransactionStatus Start()
        {
            // Only this transaction's own state is checked here, whereas Revit also refuses to
            // start a transaction while another one is still open on the same document.
            if (_status != TransactionStatus.Uninitialized)
                throw new InvalidOperationException("The transaction has already been started.");
            Document.Transactions.Add(this);
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() => End(TransactionStatus.Committed);
        public TransactionStatus RollBack() => End(TransactionStatus.RolledBack);

        /// <summary>A transaction still open when disposed is rolled back, as in Revit.</summary>
        public void Dispose()
        {
            if (_status == TransactionStatus.Started)
                _status = TransactionStatus.RolledBack;
        }

        private TransactionStatus End(TransactionStatus status)
        {
            if (_status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            return _status = status;
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType { Undefined, Steel, Concrete, Wood, Other, PrecastConcrete, Generic, Aluminum }
}
