/*
 * Connects .NET handlers for the IsRecoveryNeededChanged event to a COM object's connection point.
 * Init finds the connection point on the first add, and each handler is then advised through its
 * own sink helper with its own cookie. Removing a handler unadvises that sink. When the last sink
 * is removed, or on Dispose, the connection point is released and both fields go back to null, so
 * the next add reconnects. Add, remove and Dispose all lock on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW {

 sealed partial class ICompartmentRecoveryEvents_EventProvider : ICompartmentRecoveryEvents_Event, IDisposable {
    /// <summary>
    /// Weak reference, so the COM container can be collected while this provider still exists.
    /// </summary>
    WeakReference m_wkConnectionPointContainer;
    System.Collections.ArrayList m_aEventSinkHelpers;
    COMTypes.IConnectionPoint m_ConnectionPoint;

    void Init()  {
      COMTypes.IConnectionPoint tmpConnectionPoint = null;
      // Identifier of the event interface requested from the container.
      Guid EventInterfaceId = new Guid(new byte[]{ 0x7B, 0x0A, 0x24, 0x92, 0xCF, 0xA2, 0x93, 0x4D, 0xB3, 0x39, 0x52, 0xCA, 0x40, 0x22, 0x42, 0x48 });
      ((COMTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref EventInterfaceId, out tmpConnectionPoint);
      m_ConnectionPoint = tmpConnectionPoint;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_IsRecoveryNeededChanged(ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler handler) {
      lock (this) {
          // A null connection point means no sinks are advised, so the connection is made again
          // here.
          if (m_ConnectionPoint == null) Init();
          ICompartmentRecoveryEvents_SinkHelper ES = new ICompartmentRecoveryEvents_SinkHelper();
          Int32 cookie = 0;
          // Advise runs before the handler is stored in the sink, and the cookie it returns is
          // kept for Unadvise.
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          ES.m_IsRecoveryNeededChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_IsRecoveryNeededChanged(ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICompartmentRecoveryEvents_SinkHelper ES = (ICompartmentRecoveryEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Delegate equality is used, so only the first sink holding an equal handler is
              // unadvised.
              if (ES.m_IsRecoveryNeededChangedDelegate != null && ES.m_IsRecoveryNeededChangedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // cnt is the count before removal; a value of 1 means the sink just removed was
                // the last one.
                if (cnt <= 1) {
                  Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
      }
    }

    /// <summary>
    /// Keeps only a weak reference to the container; Init later looks up the connection point
    /// through it.
    /// </summary>
    public ICompartmentRecoveryEvents_EventProvider(Object container) {
      m_wkConnectionPointContainer = new WeakReference((COMTypes.IConnectionPointContainer)container, false);
    }

    public void Dispose() {
      lock (this) {
        // If there is no connection point, there are no sinks left to unadvise.
        if (m_ConnectionPoint != null) {
          foreach (ICompartmentRecoveryEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Outside the lock; this runs whether or not a connection was held.
      GC.SuppressFinalize(this);
    }
  }

}
