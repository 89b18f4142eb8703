// Stand-in for Syncfusion.Licensing: Syncfusion's packages need a paid key, and the project has none.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>The line that every document and PDF the stand-in makes begins with: it stays unlicensed.</summary>
        internal const string Hinweis = "Created with the Syncfusion stand-in without a valid licence.";

        /// <summary>Refuses every key: no key is valid for the stand-in, so it stays unlicensed.</summary>
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
