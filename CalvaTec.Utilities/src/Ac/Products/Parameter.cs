namespace Ac.Products
{
    /// <summary>
    /// One key-value parameter of a component.
    /// </summary>
    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
