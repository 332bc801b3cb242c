/*
 * Connects .NET handlers for the StateChanged and TargetStateChanged events to a COM object's
 * connection point. Init looks up the connection point lazily, the first time a handler is added.
 * Each added handler gets its own sink helper, its own Advise call and its own cookie, and all of
 * them are kept in m_aEventSinkHelpers. Removing a handler unadvises its sink, and removing the
 * last one releases the connection point and clears the list, so a later add runs Init again.
 * Dispose unadvises whatever sinks are left, and every member that touches this state locks on the
 * provider instance.
 */
using System;
using System.Runtime.InteropServices;
using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW {

 sealed partial class ICompartmentInfoEvents_EventProvider : ICompartmentInfoEvents_Event, IDisposable {
    /// <summary>
    /// Held weakly (trackResurrection false), so this provider does not keep the COM container
    /// alive; Init reads Target to reach it.
    /// </summary>
    WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Sink helpers in the order they were added, one per added handler; null before Init and again
    /// after the last removal or Dispose.
    /// </summary>
    System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means no connection is held; each add method tests it to decide whether Init must run
    /// first.
    /// </summary>
    COMTypes.IConnectionPoint m_ConnectionPoint;

    void Init()  {
      COMTypes.IConnectionPoint tmpConnectionPoint = null;
      // Identifier of the outgoing event interface that FindConnectionPoint is asked for.
      Guid EventInterfaceId = new Guid(new byte[]{ 0x7E, 0x28, 0x15, 0xF1, 0xBA, 0xBE, 0x39, 0x40, 0x8B, 0x12, 0xD2, 0xFE, 0x71, 0x19, 0x9B, 0xE3 });
      ((COMTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref EventInterfaceId, out tmpConnectionPoint);
      m_ConnectionPoint = tmpConnectionPoint;
      // The list is created together with the connection point, and both are cleared together, so
      // they are either both set or both null.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

   public void add_StateChanged(ICompartmentInfoEvents_StateChangedEventHandler handler) {
      lock (this) {
          // Runs Init on the first add after construction, after the last removal, or after
          // Dispose.
          if (m_ConnectionPoint == null) Init();
          ICompartmentInfoEvents_SinkHelper ES = new ICompartmentInfoEvents_SinkHelper();
          Int32 cookie = 0;
          // The sink is advised before the handler is stored in it; the returned cookie is the
          // value Unadvise needs later.
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          // Each add makes a new sink, so adding the same handler twice gives two advised sinks
          // and two cookies.
          ES.m_StateChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_StateChanged(ICompartmentInfoEvents_StateChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICompartmentInfoEvents_SinkHelper ES = (ICompartmentInfoEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Sinks whose StateChanged field is null, such as those made by
              // add_TargetStateChanged, are skipped, and the first sink whose delegate Equals the
              // handler is taken.
              if (ES.m_StateChangedDelegate != null && ES.m_StateChangedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // cnt was read before RemoveAt, so cnt 1 means the list is now empty and the
                // connection point is released; with cnt 2, one sink remains and the connection
                // stays.
                if (cnt <= 1) {
                  Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                // Only one sink is removed per call, so a handler that was added twice needs two
                // removals.
                break;
              }
            }
          }
      }
    }

    public void add_TargetStateChanged(ICompartmentInfoEvents_TargetStateChangedEventHandler handler) {
      lock (this) {
          if (m_ConnectionPoint == null) Init();
          ICompartmentInfoEvents_SinkHelper ES = new ICompartmentInfoEvents_SinkHelper();
          Int32 cookie = 0;
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          // Works the same way as add_StateChanged, but the handler goes into the
          // TargetStateChanged field of its own sink.
          ES.m_TargetStateChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_TargetStateChanged(ICompartmentInfoEvents_TargetStateChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICompartmentInfoEvents_SinkHelper ES = (ICompartmentInfoEvents_SinkHelper)m_aEventSinkHelpers[i];
              if (ES.m_TargetStateChangedDelegate != null && ES.m_TargetStateChangedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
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
    /// The cast throws if the argument is not an IConnectionPointContainer; nothing is advised
    /// until the first add.
    /// </summary>
    public ICompartmentInfoEvents_EventProvider(Object container) {
      m_wkConnectionPointContainer = new WeakReference((COMTypes.IConnectionPointContainer)container, false);
    }

    public void Dispose() {
      lock (this) {
        if (m_ConnectionPoint != null) {
          // Each remaining sink is unadvised by its cookie before the connection point is
          // released.
          foreach (ICompartmentInfoEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Runs outside the lock; if no connection is held, this is the only thing Dispose does.
      GC.SuppressFinalize(this);
    }
  }

}
