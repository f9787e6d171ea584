// Stand-in for the licence server: it always refuses. No setting, date or key lets a check pass.
namespace CalvaTec.Licensing
{
    public static class LicenceServer
    {
        /// <summary>
        /// Asks the licence server whether the product may run; the stand-in answers no.
        /// </summary>
        public static bool IsLicensed(string product)
        {
            return false;
        }
    }
}
