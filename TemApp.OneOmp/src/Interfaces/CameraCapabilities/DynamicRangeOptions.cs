/*
 * Dynamic range settings for a camera, with Unknown as the first value.
 */
namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
  public enum DynamicRangeOptions
  {
    Unknown,
    Low,
    Normal,
    High
  }
}
