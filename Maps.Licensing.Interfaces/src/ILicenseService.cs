using System;
using System.Collections.Generic;

namespace Maps.Licensing.Interfaces
{
    /// <summary>
    /// The application's licence: its state and the options it grants.
    /// </summary>
    public interface ILicenseService
    {
        bool IsValid { get; }

        string NotValidErrorMessage { get; }

        bool IsTrialLicense { get; }

        bool IsExpired { get; }

        bool IsRegistered { get; }

        bool IsBProtectedRestartRecommended { get; }

        DateTime ExpiryDate { get; }

        string LicenseInfoDescription { get; }

        bool CanCreateProjects { get; }

        bool IsInternal { get; }

        bool IsInternalLicenseAvailable { get; }

        bool CanStartTrialLicense { get; }

        void StartTrialLicense();

        IReadOnlyList<ILicenseOption> GetLicenseOptions();

        /// <summary>
        /// An option that no licence grants comes back deactivated.
        /// </summary>
        ILicenseOption GetLicense(LicenseOptionName option);

        void LogLicenses();
    }
}
