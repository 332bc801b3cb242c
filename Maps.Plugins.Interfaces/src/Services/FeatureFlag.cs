/*
 * Feature flags; each Description attribute carries the readable name used for display.
 */
using System.ComponentModel;

namespace Maps.Plugins.Interfaces.Services
{
    public enum FeatureFlag
    {
        [Description("Line Of Interest")]
        LineOfInterest = 0,
        [Description("XPS Integration")]
        XpsIntegration = 1
    }
}
