/*
 * A COM event sink that forwards each IsRecoveryNeededChanged call to its stored delegate, and
 * does nothing while that delegate is null.
 */
using System;
using System.Runtime.InteropServices;

using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW
{
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class ICompartmentRecoveryEvents_SinkHelper : ICompartmentRecoveryEvents
  {
    public ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler m_IsRecoveryNeededChangedDelegate;
    /// <summary>
    /// The cookie that Advise returned for this sink; the provider passes it to Unadvise when the
    /// sink is removed.
    /// </summary>
    public Int32 m_dwCookie;

    public void IsRecoveryNeededChanged(Boolean Value)
    {
      // A call that arrives before a handler is stored, or after it is cleared, is ignored.
      if (m_IsRecoveryNeededChangedDelegate != null) m_IsRecoveryNeededChangedDelegate(Value);
    }

    /// <summary>
    /// Internal, so only code in this assembly can create sinks.
    /// </summary>
    internal ICompartmentRecoveryEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_IsRecoveryNeededChangedDelegate = null;
    }
  }
}
