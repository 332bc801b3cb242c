/*
 * Mechanisms that can protect a device, with Unknown as the first value.
 */
namespace TemApp.OneOmp.Interfaces
{
  public enum ProtectionMechanism
  {
    Unknown,
    SystemStateCheck,
    OverdoseDetection,
    DosePrediction,
    CollisionPrevention
  }
}
