using RUISDK_5_6_0;

namespace Maps.UsageTracking
{
    /// <summary>
    /// Usage tracking through the Revulytics SDK.
    /// </summary>
    public interface IRevulyticsService
    {
        RUISDK revulyticsSDK { get; }
    }
}
