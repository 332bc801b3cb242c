/*
 * Reports whether protection status is available, its events, known mechanisms and currently
 * active protections.
 */
namespace TemApp.OneOmp.Interfaces
{
  public interface IProtectionStatus
  {
    bool IsAvailable { get; }
    IProtectionStatusEvents Events { get; }
    
    ProtectionMechanism[] ProtectionMechanisms { get; }
    Protection[] ActiveProtections{ get; }
  }
}
