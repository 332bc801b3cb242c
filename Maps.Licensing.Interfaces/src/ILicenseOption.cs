using System;

namespace Maps.Licensing.Interfaces
{
    /// <summary>
    /// One licensing option and whether it is activated.
    /// </summary>
    public interface ILicenseOption
    {
        LicenseOptionName LicenseName { get; }

        string LicenseDisplayName { get; }

        string LicenseDescription { get; set; }

        bool IsActivated { get; }

        bool IsTrial { get; }

        /// <summary>
        /// Null means the option does not expire.
        /// </summary>
        DateTime? ExpirationDate { get; }
    }
}
