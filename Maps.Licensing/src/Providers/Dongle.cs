using Rendario.Licensing.TEM;

namespace Maps.Licensing.Providers
{
    /// <summary>
    /// Reports whether the service-mode feature is licensed, by software key file or USB hardware
    /// key, as the note below explains.
    /// </summary>
    internal class Dongle : IDongle
    {
        public bool IsDonglePresent 
        {
            get
            {
                // A new feature object is created, and a login made, on every read of this
                // property.
                LicensedFeatureNet featureObj = new LicensedFeatureNet(FeatureListTEM.Feature_Applications_Service_mode);

                // Note: "Authentication Failed, Unauthorized Device-Driver or License Failure" error will occur when attempting to
                // call FeatureObj.LogIn() if neither the KEYPCS.KEY file is present for software-based authorization, nor
                // USB hardware license present for hardware-based authorization
                if (!featureObj.LogIn())
                {
                    return false;
                }

                // LogOut runs after a successful LogIn even if IsFeatureValid throws. A failed
                // LogIn returns false without logging out.
                try
                {
                    return featureObj.IsFeatureValid();
                }
                finally
                {
                    featureObj.LogOut();
                }
            }
        }
    }
}
