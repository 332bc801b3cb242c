using System;
using System.Collections.Generic;

namespace Maps.Licensing.Interfaces
{
    /// <summary>
    /// One source of a licence (dongle, FlexNet, B'Protected ...), asked in order by the licence service.
    /// </summary>
    public interface ILicenseProvider
    {
        string UserFriendlyName { get; }

        bool IsInternal { get; }

        bool IsRegistered { get; }

        bool IsValid { get; }

        string NotValidErrorMessage { get; }

        bool IsTrialLicense { get; }

        bool IsExpired { get; }

        DateTime ExpiryDate { get; }

        bool CanCreateProjects { get; }

        string LicenseInfoDescription { get; }

        bool CanStartTrialLicense { get; }

        IEnumerable<ILicenseOption> GetLicensedOptions();

        void Validate();

        void Invalidate();

        void StartTrialLicense();
    }

    /// <summary>
    /// A provider of the customer's official licence; its error message is shown before others.
    /// </summary>
    public interface ICustomerOfficialProvider : ILicenseProvider
    {
    }

    /// <summary>
    /// Reads the options of an internal licence.
    /// </summary>
    public interface IInternalLicenseOptionProvider
    {
        IEnumerable<ILicenseOption> Read();
    }
}
