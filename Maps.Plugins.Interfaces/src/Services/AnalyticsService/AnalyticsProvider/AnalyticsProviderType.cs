using System.ComponentModel;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;

namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;

/// <summary>
/// Provides an enumeration of the different Analytics Providers available in MAPS Software
/// </summary>
public enum AnalyticsProviderType
{
    /// <summary>
    /// Description values are translation keys, not display text.
    /// </summary>
    [Description("Enum_AnalyticsProviderType_None")]
    None,
    [Description("Enum_AnalyticsProviderType_Simulator")]
    Simulator,
    [Description("Enum_AnalyticsProviderType_Bruker")]
    Bruker,
    [Description("Enum_AnalyticsProviderType_Velox")]
    Velox
}
