// Stand-in for the client of the Windows licence service (Rendario.Applications.Licensing): no
// licence service runs here, so no licence id is licensed for any product.
namespace Rendario.Applications.Licensing
{
    public static class LicenseServiceClient
    {
        public static bool IsLicensed(string licenseId, string productName)
        {
            return false;
        }
    }
}
