using ULM.FlexNet;

namespace Maps.Licensing.FlexNet.Interfaces
{
	/// <summary>
	/// The values a checked-out FlexNet feature carries.
	/// </summary>
	public interface IFlexNetFeatureSpecifications
	{
		T Get<T>();

		bool Has<T>();

		bool IsDemo { get; }
	}

	/// <summary>
	/// Checks FlexNet features out of a licence file or server.
	/// </summary>
	public interface IFlexNetLicenseChecker
	{
		IFlexNetFeatureSpecifications Validate(string optionName, string productVersion, int numLicenses, string licenseFile = null);

		FlexWarning? LastWarning { get; }

		string FindUsbKeyLicense();
	}
}
