/*
 * Bridges a COM connection point to a .NET event for drift tube setting changes. Each added
 * handler gets its own sink object, advised on the connection point, and removing that handler
 * unadvises the sink by its cookie. The connection point is looked up lazily on the first add. It
 * is released when the last sink is removed or on Dispose, and a later add looks it up again.
 * Every change to the subscriptions runs under a lock on the provider instance.
 */
namespace IOM {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IDriftTubeEvents_EventProvider : IDriftTubeEvents_Event, IDisposable {
        /// <summary>
        /// Weak reference, so the provider does not keep the COM container alive; Init reads Target
        /// each time it has to look up the connection point again.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers in the order they were added; Init, the last remove and Dispose set or
        /// clear this together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and again after the last remove or Dispose; the add accessor
        /// uses that null to decide whether to run Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint tmp_ConnectionPoint = null;

            IConnectionPointContainer tmp_ConnectionPointContainer = ((IConnectionPointContainer)m_wkConnectionPointContainer.Target);
            {
                // Interface ID handed to FindConnectionPoint to pick the container's connection
                // point for this event interface.
                Guid IID_IDriftTubeEvents = new Guid(0xC14D7475, 0xD5F0, 0x4160, 0x89, 0xCB, 0x97, 0xD0, 0x67, 0x40, 0xDA, 0x82);
                tmp_ConnectionPointContainer.FindConnectionPoint(ref IID_IDriftTubeEvents, out tmp_ConnectionPoint);
            }

            m_ConnectionPoint = tmp_ConnectionPoint;
            // A fresh empty list goes with each newly found connection point, so every cookie in
            // it was issued by m_ConnectionPoint.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_ActiveDriftTubeSettingChanged(IDriftTubeEvents_ActiveDriftTubeSettingChangedEventHandler value) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();

                IDriftTubeEvents_SinkHelper tmp_EventSink = new IDriftTubeEvents_SinkHelper();
                int tmp_dwCookie = 0;
                // Advise returns a cookie naming this one sink's connection; it is the only way to
                // unadvise it later.
                m_ConnectionPoint.Advise(tmp_EventSink, out tmp_dwCookie);

                tmp_EventSink.m_dwCookie = tmp_dwCookie;
                tmp_EventSink.m_ActiveDriftTubeSettingChangedDelegate = value;
                // Adding the same delegate twice creates two sinks, so the handler runs twice per
                // event until it is removed twice.
                m_aEventSinkHelpers.Add(tmp_EventSink);
            }
        }

        public void remove_ActiveDriftTubeSettingChanged(IDriftTubeEvents_ActiveDriftTubeSettingChangedEventHandler value) {
            lock (this) {
                // Null means nothing is subscribed, either never added or already released, so
                // there is nothing to undo.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmp_Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmp_Count; i++) {
                    IDriftTubeEvents_SinkHelper tmp_EventSink = (IDriftTubeEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (tmp_EventSink.m_ActiveDriftTubeSettingChangedDelegate != null) {
                        // Delegate.Equals matches the same target and method, so an equal handler
                        // instance is found; only the first match is taken.
                        if (tmp_EventSink.m_ActiveDriftTubeSettingChangedDelegate.Equals(value)) {
                            // Remove from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Unadvise.
                            m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // tmp_Count was read before RemoveAt, so 1 means the list is now
                            // empty; with two handlers, the first remove keeps the connection
                            // point and the second releases it.
                            if (tmp_Count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops right after RemoveAt, because tmp_Count and later indexes no
                            // longer fit the shortened list.
                            break;
                        }
                    }
                }
            }
        }

        public IDriftTubeEvents_EventProvider(object container) {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IDriftTubeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
