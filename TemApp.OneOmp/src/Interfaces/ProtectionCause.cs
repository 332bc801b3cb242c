/*
 * Reasons a device protection can trigger. Unknown and None are distinct values.
 */
namespace TemApp.OneOmp.Interfaces
{
  public enum ProtectionCause
  {
    Unknown,
    None,
    UnsupportedOpticalSettings,
    UnsupportedEnergyFilterSettings,
    UnsupportedSourceSettings,
    DeviceSafetyFailure,
    TooHighDose,
    DeviceCollision
  }
}
