using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// A product component described by its key-value parameters, such as its AppGuid.
    /// </summary>
    public class Component
    {
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
    }
}
