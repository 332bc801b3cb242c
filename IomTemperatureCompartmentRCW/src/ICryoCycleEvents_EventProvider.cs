/*
 * Connects .NET handlers for the IsCryoCycleRecommendedChanged event to a COM object's connection
 * point. Init looks up the connection point on the first add, and each handler is advised through
 * its own sink helper. The cookie is kept in the sink so that removal can unadvise it. When the
 * last sink goes, or on Dispose, the connection point is released and the state is reset, so a
 * later add starts again from Init.
 */
using System;
using System.Runtime.InteropServices;
using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW {

 sealed partial class ICryoCycleEvents_EventProvider : ICryoCycleEvents_Event, IDisposable {
    /// <summary>
    /// Weak reference, so the provider does not keep the container alive; Init reads its Target.
    /// </summary>
    WeakReference m_wkConnectionPointContainer;
    System.Collections.ArrayList m_aEventSinkHelpers;
    COMTypes.IConnectionPoint m_ConnectionPoint;

    void Init()  {
      COMTypes.IConnectionPoint tmpConnectionPoint = null;
      Guid EventInterfaceId = new Guid(new byte[]{ 0xEE, 0x67, 0xD2, 0xBC, 0x27, 0xCE, 0x3A, 0x42, 0x81, 0x6B, 0x4D, 0xA2, 0xB8, 0x21, 0x15, 0x41 });
      ((COMTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref EventInterfaceId, out tmpConnectionPoint);
      m_ConnectionPoint = tmpConnectionPoint;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_IsCryoCycleRecommendedChanged(ICryoCycleEvents_IsCryoCycleRecommendedChangedEventHandler handler) {
      lock (this) {
          // Connects on demand; a null connection point means no sink is advised.
          if (m_ConnectionPoint == null) Init();
          ICryoCycleEvents_SinkHelper ES = new ICryoCycleEvents_SinkHelper();
          Int32 cookie = 0;
          // The sink is advised before the handler is attached; the cookie is saved for Unadvise.
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          ES.m_IsCryoCycleRecommendedChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_IsCryoCycleRecommendedChanged(ICryoCycleEvents_IsCryoCycleRecommendedChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICryoCycleEvents_SinkHelper ES = (ICryoCycleEvents_SinkHelper)m_aEventSinkHelpers[i];
              // The first sink with a non-null delegate equal to the handler is the one removed.
              if (ES.m_IsCryoCycleRecommendedChangedDelegate != null && ES.m_IsCryoCycleRecommendedChangedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // cnt is the count before removal, so 1 means the list is now empty and the
                // connection point is released.
                if (cnt <= 1) {
                  Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                // Removes one sink per call, even if the handler was added more than once.
                break;
              }
            }
          }
      }
    }

    /// <summary>
    /// The cast throws if the container does not implement IConnectionPointContainer.
    /// </summary>
    public ICryoCycleEvents_EventProvider(Object container) {
      m_wkConnectionPointContainer = new WeakReference((COMTypes.IConnectionPointContainer)container, false);
    }

    public void Dispose() {
      lock (this) {
        // Does nothing if no connection is held.
        if (m_ConnectionPoint != null) {
          foreach (ICryoCycleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      GC.SuppressFinalize(this);
    }
  }

}
