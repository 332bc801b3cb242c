// Stand-ins for the licence providers that are not in this tree (offline viewer, dongle, FlexNet,
// internal, Phenom). Each asks the licence service it stands on where there is one, and refuses:
// none grants a licence or an option.
using Maps.Licensing.FlexNet.Interfaces;
using Maps.LoggingService;

namespace Maps.Licensing.Providers
{
	internal class OfflineViewerLicenseProvider : BaseLicenseProvider
	{
		public OfflineViewerLicenseProvider(IMixedLoggingService loggingService, bool startAsOfflineViewer)
			: base(loggingService, "Offline Viewer")
		{
		}

		/// <summary>
		/// Starting a trial does nothing here, nor in any provider below.
		/// </summary>
		public override void StartTrialLicense()
		{
		}

		/// <summary>
		/// The message is set before false is returned, so a failed validation leaves its reason in
		/// NotValidErrorMessage.
		/// </summary>
		protected override bool DoValidation()
		{
			NotValidErrorMessage = "No offline viewer licence.";
			return false;
		}
	}

	internal class DongleLicenseProvider : BaseLicenseProvider
	{
		private readonly IDongle dongle;

		public DongleLicenseProvider(IMixedLoggingService loggingService, IDongle dongle)
			: base(loggingService, "Dongle Licensing")
		{
			this.dongle = dongle;
		}

		public override void StartTrialLicense()
		{
		}

		protected override bool DoValidation()
		{
			// The dongle is asked at each validation, so plugging it in or out between validations
			// changes which of the two messages is given.
			NotValidErrorMessage = dongle.IsDonglePresent ? "The dongle holds no Maps licence." : "No licence dongle found.";
			return false;
		}
	}

	internal class FlexNetLicenseProvider : BaseLicenseProvider
	{
		private readonly IFlexNetLicenseChecker checker;

		public FlexNetLicenseProvider(IMixedLoggingService loggingService, IFlexNetLicenseChecker checker)
			: base(loggingService, "FlexNet Licensing")
		{
			this.checker = checker;
		}

		public override void StartTrialLicense()
		{
		}

		protected override bool DoValidation()
		{
			// The USB key licence found is passed as the licence file; when none is found and null
			// comes back, this equals leaving that parameter at its default.
			checker.Validate("Maps", "3.0", 1, checker.FindUsbKeyLicense());
			NotValidErrorMessage = "The FlexNet licence holds no Maps licence.";
			return false;
		}
	}

	internal class InternalLicensingProvider : BaseLicenseProvider
	{
		public InternalLicensingProvider(IMixedLoggingService loggingService, string appDataPath)
			: base(loggingService, "Internal Licensing")
		{
		}

		public override void StartTrialLicense()
		{
		}

		protected override bool DoValidation()
		{
			NotValidErrorMessage = "No internal licence.";
			return false;
		}
	}

	internal class PhenomLicenseProvider : BaseLicenseProvider
	{
		private readonly BProtectedLicenseProvider bProtectedLicenseProvider;

		public PhenomLicenseProvider(BProtectedLicenseProvider bProtectedLicenseProvider, bool calledFromInstallation, IMixedLoggingService loggingService)
			: base(loggingService, "Phenom Licensing")
		{
			this.bProtectedLicenseProvider = bProtectedLicenseProvider;
		}

		public override void StartTrialLicense()
		{
		}

		protected override bool DoValidation()
		{
			NotValidErrorMessage = "No Phenom licence.";
			return false;
		}
	}
}
