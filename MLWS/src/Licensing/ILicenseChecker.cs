/*
 * Declares a license check by key and a lookup that turns a key into an encrypted argument.
 */
namespace MLWS.Licensing
{
    public interface ILicenseChecker
    {
        bool IsLicensed(string licenseKey);

        string GetEncryptedArgument(string licenseKey);
    }
}
