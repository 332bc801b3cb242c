using System;
using System.IO;
using System.Linq;
using Maps.Licensing.FlexNet.Interfaces;
using Maps.LoggingService;
using ULM;
using ULM.FlexNet;

namespace Maps.Licensing.FlexNet
{
	/// <summary>
	/// A wrapper around the LicenseCheck class of FlexNetPublisher.
	/// </summary>
	class FlexNetLicenseChecker : IFlexNetLicenseChecker
	{
		private readonly IMixedLoggingService loggingService;

		private const string DefaultMapsLicenseFilename = "MapsLicenses.txt";

		public FlexNetLicenseChecker(IMixedLoggingService loggingService )
		{
			this.loggingService = loggingService;
		}

		/// <summary>
		/// Wrapper around ULM.LicenseCheck.CheckoutLicense.
		/// </summary>
		public IFlexNetFeatureSpecifications Validate( string optionName, string productVersion, int numLicenses, string licenseFile = null )
		{
			try
			{
				// This sets a static path that is shared by all checks; a null value leaves the
				// choice to the library.
				LicenseCheck.LicenseFilePath = licenseFile;
				return new FlexNetFeatureSpecifications(LicenseCheck.CheckoutLicense(optionName, productVersion, numLicenses));
			}
			catch ( FlexException e )
			{
				// The FlexNet error name is kept as ErrorCode so callers can tell failures apart.
				throw new FlexNetValidationException( e.Message ?? "", e.ErrorName, e);
			}
		}

		public FlexWarning? LastWarning
		{
			get
			{
				return LicenseCheck.LastWarning;
			}
		}

		/// <summary>
		/// This method scans all removable drives for a cuurently installed license file.
		/// If there are more than one license files it will simply return the first one encountered.
		/// </summary>
		public string FindUsbKeyLicense()
		{
			string foundLicenceFile = null;
			try
			{
				// Removable drives are checked in the order the system lists them, and the first
				// match wins.
				foreach (DriveInfo usbDrive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable))
				{
					string licenseFile = Path.Combine(usbDrive.RootDirectory.FullName, DefaultMapsLicenseFilename);
					if (File.Exists(licenseFile))
					{
						foundLicenceFile = licenseFile;
						break;
					}
				}

				return foundLicenceFile;
			}
			catch(Exception e)
			{
				this.loggingService.LogError( typeof( FlexNetLicenseChecker ), "Cannot check removable drives for a Maps license file.", e, "FindUsbKeyLicense" );
				// When enumeration fails, any file already found is still returned; otherwise the
				// result is null.
				return foundLicenceFile;
			}
		}
	}
}
