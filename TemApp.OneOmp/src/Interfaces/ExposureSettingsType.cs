/*
 * Kinds of camera exposure settings, from time-based to high dynamic range and automatic exposure.
 */
namespace TemApp.OneOmp.Interfaces
{
  public enum ExposureSettingsType
  {
    Unknown,
    TimeBased,
    FrameTimeBased,
    TimeAndFrameTimeBased,
    HighDynamicRange,
    AutoExposure
  }
}
