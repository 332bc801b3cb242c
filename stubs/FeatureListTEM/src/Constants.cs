// Stand-in for the TEM feature list library (referenced under the extern alias FeatureListTEM):
// the TEM server versions from which detector kinds are offered.
using System;

namespace Common
{
    public static class Constants
    {
        public static Version MinimalVersionForPixelatingDetectors { get; } = new Version(7, 17);

        public static Version MinimalVersionForEelsDetectors { get; } = new Version(7, 17);
    }
}
