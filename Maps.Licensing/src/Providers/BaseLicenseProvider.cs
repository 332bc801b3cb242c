/*
 * Holds the shared result state and validation flow for license providers. Validate first resets
 * every result property through Invalidate, logs, then runs the subclass's DoValidation. A thrown
 * exception is logged and turned into IsValid false, with its message kept as
 * NotValidErrorMessage. A false return only logs a failure. Subclasses set the protected setters
 * and fill LicensedOptions during DoValidation, and GetLicensedOptions hands out that same list.
 */
using System;
using System.Collections.Generic;
using Maps.Licensing.Interfaces;
using Maps.LoggingService;

namespace Maps.Licensing.Providers
{
	public abstract class BaseLicenseProvider : ILicenseProvider
	{
		protected IMixedLoggingService loggingService;

		protected string LoggingOriginator { get; }
		public string UserFriendlyName { get; }

		public bool IsInternal { get; protected set; }

		public bool IsRegistered { get; protected set; }
		public bool IsValid { get; protected set; }
		public string NotValidErrorMessage { get; protected set; }
		public bool IsTrialLicense { get; protected set; }

		public bool IsExpired { get; protected set; }
		public DateTime ExpiryDate { get; protected set; }

		public bool CanCreateProjects { get; protected set; }

		public IEnumerable<ILicenseOption> GetLicensedOptions()
		{
			return this.LicensedOptions;
		}

		protected List<ILicenseOption> LicensedOptions { get; }

		public string LicenseInfoDescription { get; protected set; }

		protected BaseLicenseProvider( IMixedLoggingService loggingService, string userFriendlyName )
		{
			this.loggingService = loggingService;
			this.UserFriendlyName = userFriendlyName;
			this.LoggingOriginator = this.GetType().Name;
			this.LicensedOptions = new List<ILicenseOption>();
			// Gives each result property its default before any validation. Because Invalidate is
			// virtual, an override runs here before the derived constructor's body.
			this.Invalidate();
		}

		public void Validate()
		{
			// Resetting first keeps results and options from an earlier run out of this one.
			this.Invalidate();
			this.loggingService.LogTrace( typeof( BaseLicenseProvider ), "Checking " + this.UserFriendlyName + "...", null, "Validate" );
			try
			{
				if ( this.DoValidation() )
				{
					this.loggingService.LogTrace( typeof( BaseLicenseProvider ), "Licensing check for " + this.UserFriendlyName +" Ok", null, "Validate" );
				}
				else
				{
					this.loggingService.LogTrace( typeof( BaseLicenseProvider ), "Licensing check for " + this.UserFriendlyName +" failed.", null, "Validate" );
				}
			}
			catch ( Exception e )
			{
				this.loggingService.LogError( typeof( BaseLicenseProvider ), "Error while validating " + this.UserFriendlyName +".", e, "Validate" );
				this.IsValid = false;
				this.NotValidErrorMessage = e.Message;
			}
		}

		/// <summary>
		/// ExpiryDate resets to DateTime.MaxValue. The options list is cleared in place, so a
		/// sequence already returned by GetLicensedOptions also becomes empty.
		/// </summary>
		public virtual void Invalidate()
		{
			this.IsValid = false;
			this.IsRegistered = false;
			this.CanCreateProjects = false;
			this.IsTrialLicense = false;
			this.LicenseInfoDescription = string.Empty;
			this.ExpiryDate = DateTime.MaxValue;
			this.IsExpired = false;
			this.NotValidErrorMessage = string.Empty;
			this.LicensedOptions.Clear();
		}

		public bool CanStartTrialLicense { get; protected set; }

		public abstract void StartTrialLicense();

		protected abstract bool DoValidation();
	}
}
