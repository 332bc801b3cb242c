/*
 * Connects .NET handlers for five events to one COM connection point: ActionCompleted,
 * ActionPhaseChanged, CurrentProgressDescriptionChanged, EstimatedRemainingTimeReestimated and
 * AvailabilityChanged. All five add methods share a single connection point and a single sink
 * list. Each add creates a new sink helper and fills only the delegate field for its own event.
 * Removal looks only at that event's field, so handlers for different events can be added and
 * removed independently. The connection point is released when the shared list empties or on
 * Dispose, and every member locks on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW {

 sealed partial class ICryoCycleActionEvents_EventProvider : ICryoCycleActionEvents_Event, IDisposable {
    /// <summary>
    /// Held weakly, so the provider does not keep the COM container alive.
    /// </summary>
    WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// One list for all five events; a sink made for one event has null delegate fields for the
    /// other four.
    /// </summary>
    System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Shared by all five events; null whenever no sink of any event is advised.
    /// </summary>
    COMTypes.IConnectionPoint m_ConnectionPoint;

    void Init()  {
      COMTypes.IConnectionPoint tmpConnectionPoint = null;
      // Identifier of the event interface passed to FindConnectionPoint.
      Guid EventInterfaceId = new Guid(new byte[]{ 0x3C, 0x47, 0xBE, 0x66, 0x3D, 0x99, 0xEF, 0x44, 0xA8, 0x2E, 0x9D, 0xDB, 0x64, 0xE2, 0x4A, 0xCD });
      ((COMTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref EventInterfaceId, out tmpConnectionPoint);
      // Set only here; every add and remove after this uses this one connection point.
      m_ConnectionPoint = tmpConnectionPoint;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_ActionCompleted(ICryoCycleActionEvents_ActionCompletedEventHandler handler) {
      lock (this) {
          // Any of the five add methods can be the one that runs Init, because they share this
          // state.
          if (m_ConnectionPoint == null) Init();
          ICryoCycleActionEvents_SinkHelper ES = new ICryoCycleActionEvents_SinkHelper();
          Int32 cookie = 0;
          // Each handler is advised on its own, with its own sink and its own cookie.
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          // Only the ActionCompleted field is set on this sink, so remove_ActionCompleted can find
          // it and the other remove methods skip it.
          ES.m_ActionCompletedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_ActionCompleted(ICryoCycleActionEvents_ActionCompletedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICryoCycleActionEvents_SinkHelper ES = (ICryoCycleActionEvents_SinkHelper)m_aEventSinkHelpers[i];
              // The null test skips sinks that were added for the other four events; the first
              // equal handler wins.
              if (ES.m_ActionCompletedDelegate != null && ES.m_ActionCompletedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // cnt counts sinks of all five events, so the connection point is released only
                // when this was the last sink of any event; for example, with one ActionCompleted
                // sink and one AvailabilityChanged sink, cnt is 2 and the connection stays.
                if (cnt <= 1) {
                  Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                // At most one sink is removed per call.
                break;
              }
            }
          }
      }
    }

    /// <summary>
    /// Like the other add methods, this creates a new sink even when the same handler is already
    /// advised.
    /// </summary>
    public void add_ActionPhaseChanged(ICryoCycleActionEvents_ActionPhaseChangedEventHandler handler) {
      lock (this) {
          if (m_ConnectionPoint == null) Init();
          ICryoCycleActionEvents_SinkHelper ES = new ICryoCycleActionEvents_SinkHelper();
          Int32 cookie = 0;
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          // Only the ActionPhaseChanged field is filled on this sink.
          ES.m_ActionPhaseChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_ActionPhaseChanged(ICryoCycleActionEvents_ActionPhaseChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICryoCycleActionEvents_SinkHelper ES = (ICryoCycleActionEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Only sinks whose ActionPhaseChanged field is set are candidates.
              if (ES.m_ActionPhaseChangedDelegate != null && ES.m_ActionPhaseChangedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // Releases the shared connection point only when the list held a single sink
                // before this removal.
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

    public void add_CurrentProgressDescriptionChanged(ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler handler) {
      lock (this) {
          // Reconnects here if an earlier removal or Dispose released the shared connection point.
          if (m_ConnectionPoint == null) Init();
          ICryoCycleActionEvents_SinkHelper ES = new ICryoCycleActionEvents_SinkHelper();
          Int32 cookie = 0;
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          // Only the CurrentProgressDescriptionChanged field is filled on this sink.
          ES.m_CurrentProgressDescriptionChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_CurrentProgressDescriptionChanged(ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICryoCycleActionEvents_SinkHelper ES = (ICryoCycleActionEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Skips sinks that were added for other events, then matches by delegate equality.
              if (ES.m_CurrentProgressDescriptionChangedDelegate != null && ES.m_CurrentProgressDescriptionChangedDelegate.Equals(handler)) {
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
    /// Same steps as the other add methods; the handler goes into the
    /// EstimatedRemainingTimeReestimated field.
    /// </summary>
    public void add_EstimatedRemainingTimeReestimated(ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler handler) {
      lock (this) {
          if (m_ConnectionPoint == null) Init();
          ICryoCycleActionEvents_SinkHelper ES = new ICryoCycleActionEvents_SinkHelper();
          Int32 cookie = 0;
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          ES.m_EstimatedRemainingTimeReestimatedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_EstimatedRemainingTimeReestimated(ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICryoCycleActionEvents_SinkHelper ES = (ICryoCycleActionEvents_SinkHelper)m_aEventSinkHelpers[i];
              // The first sink whose EstimatedRemainingTimeReestimated delegate equals the handler
              // is the one removed.
              if (ES.m_EstimatedRemainingTimeReestimatedDelegate != null && ES.m_EstimatedRemainingTimeReestimatedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // Any remaining sinks of other events keep the connection alive.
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
    /// Adds an AvailabilityChanged handler through a new sink, on the shared connection point.
    /// </summary>
    public void add_AvailabilityChanged(ICryoCycleActionEvents_AvailabilityChangedEventHandler handler) {
      lock (this) {
          if (m_ConnectionPoint == null) Init();
          ICryoCycleActionEvents_SinkHelper ES = new ICryoCycleActionEvents_SinkHelper();
          Int32 cookie = 0;
          m_ConnectionPoint.Advise(ES, out cookie);
          ES.m_dwCookie = cookie;
          ES.m_AvailabilityChangedDelegate = handler;
          m_aEventSinkHelpers.Add(ES);
      }
    }

    public void remove_AvailabilityChanged(ICryoCycleActionEvents_AvailabilityChangedEventHandler handler) {
      lock (this) {
          if (m_aEventSinkHelpers != null) {
            Int32 cnt = m_aEventSinkHelpers.Count;
            for (Int32 i = 0; i < cnt; i++) {
              ICryoCycleActionEvents_SinkHelper ES = (ICryoCycleActionEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Only sinks created by add_AvailabilityChanged have this field set.
              if (ES.m_AvailabilityChangedDelegate != null && ES.m_AvailabilityChangedDelegate.Equals(handler)) {
                Int32 cookie = ES.m_dwCookie;
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(cookie);
                // cnt 1 here means no sink of any of the five events is left after this removal.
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
    /// No connection point is looked up until one of the five add methods runs.
    /// </summary>
    public ICryoCycleActionEvents_EventProvider(Object container) {
      m_wkConnectionPointContainer = new WeakReference((COMTypes.IConnectionPointContainer)container, false);
    }

    public void Dispose() {
      lock (this) {
        if (m_ConnectionPoint != null) {
          // Unadvises every sink in the shared list, whatever its event.
          foreach (ICryoCycleActionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Runs outside the lock, whether or not a connection was held.
      GC.SuppressFinalize(this);
    }
  }

}
