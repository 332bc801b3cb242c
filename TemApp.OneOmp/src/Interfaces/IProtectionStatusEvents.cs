/*
 * Protection activation passes a Protection. Deactivation passes an int instead.
 */
using System;

namespace TemApp.OneOmp.Interfaces
{
  public interface IProtectionStatusEvents
  {
    event Action<Protection> ProtectionActivated;
    event Action<int> ProtectionDeactivated;
  }
}
