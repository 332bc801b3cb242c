// Stand-in for the TEM dongle licensing library (Rendario.Licensing.TEM): no dongle and no
// KEYPCS.KEY file are ever found, so every log-in fails and no feature is valid.
namespace Rendario.Licensing.TEM
{
    public enum FeatureListTEM
    {
        Feature_Applications_Service_mode
    }

    public class LicensedFeatureNet
    {
        private bool loggedIn;

        public LicensedFeatureNet(FeatureListTEM feature)
        {
            Feature = feature;
        }

        public FeatureListTEM Feature { get; }

        /// <summary>Refused: no dongle or key file is present.</summary>
        public bool LogIn()
        {
            loggedIn = false;
            return loggedIn;
        }

        public bool IsFeatureValid()
        {
            return loggedIn && false;
        }

        public void LogOut()
        {
            loggedIn = false;
        }
    }
}
