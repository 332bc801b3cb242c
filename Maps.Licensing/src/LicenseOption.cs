using System;
using System.Linq;
using System.ComponentModel;
using Maps.Licensing.Interfaces;

namespace Maps.Licensing
{
  /// <summary>
  /// Just a simple data structure to store licensing option info.
  /// </summary>
  public class LicenseOption : ILicenseOption
  {
    /// <summary>
    /// Creates an option that is activated, not a trial and without an expiration date.
    /// </summary>
    public LicenseOption(LicenseOptionName licenseName)
    {
      LicenseName = licenseName;
      IsActivated = true;
      IsTrial = false;
      this.expirationDate = null;
    }

    /// <summary>
    /// A null expirationDate means the option does not expire.
    /// </summary>
    public LicenseOption( LicenseOptionName licenseName, bool isActivated, bool isTrial, DateTime? expirationDate )
    {
      this.LicenseName = licenseName;
      this.IsActivated = isActivated;
      this.IsTrial = isTrial;
      this.expirationDate = expirationDate;
    }

    /// <summary>
    /// The unique name of this license option
    /// </summary>
    public LicenseOptionName LicenseName { get; }

    /// <summary>
    /// The name for the option that is displayed to the user.
    /// </summary>
    public string LicenseDisplayName
    {
      // Every LicenseOptionName member needs a Description attribute, otherwise reading this
      // property throws.
      get
      {
        //get the description from the enum decoration to get a user friendly name.
        DescriptionAttribute descriptionAtt = typeof(LicenseOptionName).GetField(this.LicenseName.ToString()).
           GetCustomAttributes(false).OfType<DescriptionAttribute>().SingleOrDefault();
        if (descriptionAtt == null)
        {
          throw new Exception("New licensing option " + this.LicenseName.ToString() +
              " is missing a user friendly name. A developer must add this to the LicenseName enum.");
        }
        else
          return descriptionAtt.Description;
      }
    }
    /// <summary>
    /// A display friendly description of the license option.
    /// </summary>
    public string LicenseDescription { get; set; }

    /// <summary>
    /// Returns true if this option is activated. A trial license may come with licensed options that are initially deactivated.
    /// </summary>
		public bool IsActivated { get; } = false;

    /// <summary>
    /// True when the option comes from a trial licence rather than a purchased one.
    /// </summary>
    public bool IsTrial { get; }

    /// <summary>
    /// Null means no expiry; the service treats a null date as unlimited when deriving the Editing
    /// option.
    /// </summary>
    public DateTime? ExpirationDate {
      get {
        return this.expirationDate;
      }
    }

    private DateTime? expirationDate = null;
  }

}
