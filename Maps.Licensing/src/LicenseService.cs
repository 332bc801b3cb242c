using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Licensing.Interfaces;
using Maps.LoggingService;
using Maps.Licensing.Providers;
using Maps.UsageTracking;
using Maps.Licensing.FlexNet;
using RUISDK_5_6_0;
using Rendario.Applications.Licensing;

namespace Maps.Licensing
{
	/// <summary>
	/// Service that determines if a given license file is well-formed and finds all licensing options.
	/// </summary>
	public class LicenseService : ILicenseService
	{
		#region Private Data
		private const string LoggingOriginator = "LicenseService";

		#endregion

		#region Public Properties
		/// <summary>
		/// Checks to see if the given license file is valid.
		/// </summary>
		public bool IsValid {
			// With no provider selected the licence is reported as not valid.
			get { return this.currentProvider != null && this.currentProvider.IsValid; }
		}

		public string NotValidErrorMessage {
			get {
				return this.currentProvider != null ? this.currentProvider.NotValidErrorMessage : string.Empty;
			}
		}

		public bool IsTrialLicense {
			get { return this.currentProvider != null && this.currentProvider.IsTrialLicense; }
		}

		public bool IsExpired {
			get { return this.currentProvider != null && this.currentProvider.IsExpired; }
		}

		public bool IsRegistered {
			get { return this.currentProvider != null && this.currentProvider.IsRegistered; }
		}

		public bool IsBProtectedRestartRecommended {
			// Only the first protected-licence provider in the list is asked; with none present
			// this is false.
			get { return this.licenseProviders.OfType<BProtectedLicenseProvider>().FirstOrDefault()?.IsRestartRecommended ?? false; }
		}

		public DateTime ExpiryDate {
			// DateTime.MaxValue stands for "never expires" when no provider is selected.
			get { return this.currentProvider != null ? this.currentProvider.ExpiryDate : DateTime.MaxValue; }
		}

		/// <summary>
		/// String to describe this license. For instance this holds the product name and license type.
		/// </summary>
		public string LicenseInfoDescription { get; private set; }

		public bool CanCreateProjects {
			get { return this.currentProvider != null && this.currentProvider.CanCreateProjects; }
		}

    public bool IsInternal {
      get {
        return this.currentProvider != null && this.currentProvider.IsInternal;
      }
    }

		/// <summary>
		/// Evaluated once, when the service is constructed.
		/// </summary>
		public bool IsInternalLicenseAvailable { get; } = LicenseServiceClient.IsLicensed("<license-id>", "Maps 3.0");
		#endregion

		#region Public Methods
		/// <summary>
		/// Initialize the license service. Determine if your license file if valid based on what is filled in and the options that are available.
		/// </summary>
		public LicenseService(IMixedLoggingService loggingService, IRevulyticsService revService = null, string appDataPath = null, bool startAsOfflineViewer = false, bool calledFromInstallation = false) :
			this(
				loggingService,
				revService,
				new OfflineViewerLicenseProvider( loggingService, startAsOfflineViewer ),
        new DongleLicenseProvider(loggingService, new Dongle()),
        new FlexNetLicenseProvider(loggingService, new FlexNetLicenseChecker(loggingService)),
        BProtectedLicenseProvider.GetProvider(loggingService),
        new InternalLicensingProvider(loggingService, appDataPath),
        new PhenomLicenseProvider(BProtectedLicenseProvider.GetProvider(loggingService), calledFromInstallation, loggingService)
        )
		{
		}

		/// <summary>
		/// Providers are tried in the order given, so the first argument has the highest priority.
		/// </summary>
		internal LicenseService( IMixedLoggingService loggingService,  IRevulyticsService revService = null,params ILicenseProvider[] licenseProvidersInOrderOfPriority )
		{
			this.loggingService = loggingService;
			this.revulyticsService = revService;
			this.licenseProviders = new List<ILicenseProvider>( licenseProvidersInOrderOfPriority );
			// Runs during construction, so every provider is validated before the constructor
			// returns.
			InitLicense();
		}

		/// <summary>
		/// Start a trial license for the available licensing option providers by giving them a chance to start a trial license if they are able.
		/// </summary>
		public void StartTrialLicense()
		{
			this.loggingService.LogTrace( typeof( LicenseService ), "Start Trial License...", null, "StartTrialLicense" );
			// Only the first provider that can start a trial is used; later ones are not asked.
			foreach ( var licenseProvider in this.licenseProviders )
			{
				if ( licenseProvider.CanStartTrialLicense )
				{
					licenseProvider.StartTrialLicense();
					return;
				}
			}
			// Callers should check CanStartTrialLicense first to avoid this exception.
			throw new NotSupportedException( "No providers are able to start a trial license." );
		}

		public bool CanStartTrialLicense
		{
			get { return licenseProviders.Any( lp => lp.CanStartTrialLicense ); }
		}

		/// <summary>
		/// Get all licensing options that can be used.
		/// </summary>
		public IReadOnlyList<ILicenseOption> GetLicenseOptions()
		{
			// Deactivated options, such as those held back by a trial, are excluded.
			return this.licensedOptions.Where( l => l.IsActivated ).ToList().AsReadOnly();
		}

		/// <summary>
		/// Get the status of a specific licensing option.
		/// </summary>
		public ILicenseOption GetLicense( LicenseOptionName option )
		{
			// Throws if two options share the same name.
			var ret = this.licensedOptions.SingleOrDefault( l => l.LicenseName == option );

			//If the license is missing add a special license option for it as "invalid".
			if ( ret == null )
			{
				// An unknown option comes back deactivated rather than as null, so callers need no
				// null check.
				ret = new LicenseOption( option, false, false, null );
			}

			return ret;
		}
		#endregion

		#region Privates
		/// <summary>
		/// Perform the initialization of the licensing service.
		/// </summary>
		private void InitLicense()
		{
			//Add the default free trial options.
			EvaluateOptions(new List<ILicenseOption>());

			//Try all license providers in the order they were added.
			ILicenseProvider firstTriedProvider = null;
			// Validation errors are logged and the provider is invalidated, so one failing
			// provider does not stop the search.
			foreach ( ILicenseProvider licenseProvider in this.licenseProviders )
			{
				try
				{
					licenseProvider.Validate();
				}
				catch ( Exception e )
				{
					this.loggingService.LogError( typeof( LicenseService ), "Error while validating license.", e, "InitLicense" );
					licenseProvider.Invalidate();
				}

				// The first provider is kept as the fallback so its error message is shown when
				// nothing is valid. A later provider replaces it only if it is valid or is an
				// ICustomerOfficialProvider; that gives an official provider's error priority over
				// the first one.
				if ( firstTriedProvider == null ||
				    !firstTriedProvider.IsValid && licenseProvider is ICustomerOfficialProvider ||
				    !firstTriedProvider.IsValid && licenseProvider.IsValid )
				{
					firstTriedProvider = licenseProvider;
				}

				//If the license isn't valid keep trying.
				if ( firstTriedProvider.IsValid )
				{
					// Stop at the first valid provider so lower-priority sources are never
					// checked.
					break;
				}
			}

			this.currentProvider = firstTriedProvider;

			if ( this.currentProvider != null )
			{
				//If there is a good license get the options provided by it.
				if ( this.IsValid )
				{
          // Options are added only for a valid licence; the defaults added at startup remain in
          // both cases.
          EvaluateOptions( this.currentProvider.GetLicensedOptions() );
				}

				//Append the options description to the overall description.
				AppendLicensedOptionsDescription();

				if ( this.revulyticsService != null )
				{
					// Usage codes: 5 internal, 0 trial, 2 offline viewer, 1 other valid licence,
					// and -1 when none applies. The checks run in this order, so an internal trial
					// reports as 5.
					var currentProviderCode = -1;

					if (this.currentProvider.IsInternal)
					{
						currentProviderCode = 5;
					}
					else if (this.currentProvider.IsTrialLicense)
					{
						currentProviderCode = 0;
					}
					else if (this.currentProvider.UserFriendlyName.Contains("Offline Viewer"))
					{
						currentProviderCode = 2;
					}
					else if (this.currentProvider.IsValid)
					{
						currentProviderCode = 1;
					}
					this.revulyticsService.revulyticsSDK.SetLicenseData(currentProviderCode, this.currentProvider.IsExpired ? 1 : 0, this.currentProvider.IsRegistered ? 1 : 0, 0, this.currentProvider.IsValid ? 1 : 0, "");
				}
			}
		}

		private void AppendLicensedOptionsDescription()
		{
			this.LicenseInfoDescription = this.currentProvider.LicenseInfoDescription;
			// Builds text like "X\n  Licensed Options - \n    A,\n    B", with no separator after
			// the last option.
			this.LicenseInfoDescription += "\n  Licensed Options - \n    ";
			for ( var i = 0; i < this.licensedOptions.Count; i++ )
			{
				this.LicenseInfoDescription += this.licensedOptions[i].LicenseDisplayName;
				if ( i < this.licensedOptions.Count - 1 )
				{
					this.LicenseInfoDescription += ",\n    ";
				}
			}
		}

		public void LogLicenses()
		{
			//If the current version supports Revulytics and the license was added (with options) then log it for usage tracking.
			if ( this.licensedOptions.Any() && this.revulyticsService != null )
			{
				var client = this.revulyticsService.revulyticsSDK;
				// Spaces are removed from display names so they can serve as custom variable
				// names.
				var customVarializes = this.licensedOptions.Select( x => new RUINameValuePair( x.LicenseDisplayName.Replace( " ", "" ), x.IsActivated ? "Activated" : "Deactivated" ) ).ToList();
				client.TrackEventCustom( "Licensing", "Options", customVarializes, "" );
			}
		}

		protected readonly IMixedLoggingService loggingService;
		protected readonly IList<ILicenseProvider> licenseProviders;
		protected ILicenseProvider currentProvider;
		private readonly IRevulyticsService revulyticsService;
		protected readonly IList<ILicenseOption> licensedOptions = new List<ILicenseOption>();

		private void EvaluateOptions(IEnumerable<ILicenseOption> options)
		{
			foreach (var option in options)
			{
				this.licensedOptions.Add(option);
			}

			// Runs lazily over GetLicenseOptions, which filters out deactivated options.
			var candidateOptions = GetLicenseOptions().Where(l =>
				l.LicenseName == LicenseOptionName.Stitching ||
				l.LicenseName == LicenseOptionName.ExternalImageImport ||
				l.LicenseName == LicenseOptionName.XtOnline ||
				l.LicenseName == LicenseOptionName.TemOnline ||
				l.LicenseName == LicenseOptionName.LaOnline ||
				l.LicenseName == LicenseOptionName.PhenomOnline ||
				l.LicenseName == LicenseOptionName.PhenomEDS);
			// Editing is derived only once and is never added on top of an Editing option already
			// present.
			if (!this.licensedOptions.Any(l => l != null && l.LicenseName == LicenseOptionName.Editing))
			{
				var expirationDates = candidateOptions.Where(l => l.IsActivated).Select(l => l.ExpirationDate).ToList();
				if (expirationDates.Count() != 0)
				{
					// If any activated candidate has no expiry, Editing never expires. Otherwise
					// it expires on the latest date, e.g. dates 1 March and 1 June give 1 June.
					if (expirationDates.Any(d => !d.HasValue))
					{
						this.licensedOptions.Add(new LicenseOption(LicenseOptionName.Editing, true, false, null));
					}
					else
					{
						this.licensedOptions.Add(new LicenseOption(LicenseOptionName.Editing, true, false, expirationDates.Max()));
					}
				}
			}
		}
		#endregion
	}
}
