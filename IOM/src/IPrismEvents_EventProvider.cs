/*
 * Connects a .NET event for prism energy shift changes to a COM connection point. Each handler
 * added gets its own advised sink and cookie. Removing the handler unadvises the first sink whose
 * handler is equal. The connection point is looked up on the first add and released when the last
 * sink is removed or Dispose runs. Changes to the subscriptions are made under a lock on the
 * provider.
 */
namespace IOM {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IPrismEvents_EventProvider : IPrismEvents_Event, IDisposable {
        /// <summary>
        /// The container is held weakly and read only when Init has to locate the connection point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks with their cookies; cleared together with m_ConnectionPoint, so if one is null
        /// both are.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet looked up or already released; the add accessor checks this to call
        /// Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint tmp_ConnectionPoint = null;

            IConnectionPointContainer tmp_ConnectionPointContainer = ((IConnectionPointContainer)m_wkConnectionPointContainer.Target);
            {
                // IID given to FindConnectionPoint to pick the connection point for this event
                // interface.
                Guid IID_IPrismEvents = new Guid(0x85642824, 0x3047, 0x4EE9, 0xB6, 0x79, 0xE4, 0x6E, 0xC5, 0xA3, 0x4E, 0x8E);
                tmp_ConnectionPointContainer.FindConnectionPoint(ref IID_IPrismEvents, out tmp_ConnectionPoint);
            }

            m_ConnectionPoint = tmp_ConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_PrismEnergyShiftChanged(IPrismEvents_PrismEnergyShiftChangedEventHandler value) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();

                IPrismEvents_SinkHelper tmp_EventSink = new IPrismEvents_SinkHelper();
                int tmp_dwCookie = 0;
                // The returned cookie identifies this advise and is saved on the sink for
                // Unadvise.
                m_ConnectionPoint.Advise(tmp_EventSink, out tmp_dwCookie);

                tmp_EventSink.m_dwCookie = tmp_dwCookie;
                tmp_EventSink.m_PrismEnergyShiftChangedDelegate = value;
                // The same delegate added twice makes two sinks and two calls per event.
                m_aEventSinkHelpers.Add(tmp_EventSink);
            }
        }

        public void remove_PrismEnergyShiftChanged(IPrismEvents_PrismEnergyShiftChangedEventHandler value) {
            lock (this) {
                // With no list there is no advised sink, so the remove returns at once.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmp_Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmp_Count; i++) {
                    IPrismEvents_SinkHelper tmp_EventSink = (IPrismEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (tmp_EventSink.m_PrismEnergyShiftChangedDelegate != null) {
                        // Delegate.Equals compares target and method, so a matching handler is
                        // found even when it is a different delegate object.
                        if (tmp_EventSink.m_PrismEnergyShiftChangedDelegate.Equals(value)) {
                            // Remove from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Unadvise.
                            m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // tmp_Count is the size before RemoveAt; with one handler left,
                            // removing it releases the connection point and nulls both fields.
                            if (tmp_Count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The list shrank by one, so looping on with tmp_Count would run past
                            // its end.
                            break;
                        }
                    }
                }
            }
        }

        public IPrismEvents_EventProvider(object container) {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Every remaining sink is unadvised with its cookie before the connection
                    // point's runtime wrapper is released.
                    foreach (IPrismEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called whether or not anything was released.
            GC.SuppressFinalize(this);
        }
    }
}
