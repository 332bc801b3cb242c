// Stand-in for the Revulytics usage-tracking SDK (RUISDK 5.6.0): it sends nothing anywhere and
// keeps the licence data and events it is given in memory.
using System.Collections.Generic;

namespace RUISDK_5_6_0
{
    public class RUINameValuePair
    {
        public RUINameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public class RUISDK
    {
        public int[] LicenseData { get; private set; }

        public List<string> Events { get; } = new List<string>();

        public void SetLicenseData(int keyType, int keyExpired, int keyActive, int keyBlacklisted, int keyWhitelisted, string sessionId)
        {
            LicenseData = new[] { keyType, keyExpired, keyActive, keyBlacklisted, keyWhitelisted };
        }

        public void TrackEventCustom(string category, string name, List<RUINameValuePair> values, string sessionId)
        {
            Events.Add(category + "/" + name + ": " + string.Join(", ", values.ConvertAll(v => v.Name + "=" + v.Value)));
        }
    }
}
