namespace CalvaTec.Utilities.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CalvaTec.Utilities.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Product folder under the user's application data: tools4revit.
        /// </summary>
        internal static string ApplicationData_ProductF76 => ResourceManager.GetString("ApplicationData_ProductF76", Culture);

        /// <summary>
        /// Sub-product folder: PelreLiaRevitBidExtentionsF76.
        /// </summary>
        internal static string ApplicationData_SubProductF76 => ResourceManager.GetString("ApplicationData_SubProductF76", Culture);
    }
}
