/*
 * Connects three .NET events for the high tension energy shift to one COM connection point: value
 * changed, availability changed and value settled. Every add creates a new sink helper, advises it
 * and stores the handler only in that event's delegate field. Each sink therefore receives all
 * three callbacks but forwards just one of them. All three events share one sink list and one
 * connection point, which the first add of any event looks up. It is released only when the list
 * empties or Dispose runs, and subscription changes run under a lock on the provider.
 */
namespace IOM {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IHighTensionEvents_EventProvider : IHighTensionEvents_Event, IDisposable {
        /// <summary>
        /// Weak reference to the container, read by Init whenever the connection point has to be
        /// found again.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One list for all three events; a sink's event is known only by which of its three
        /// delegate fields is non-null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all three events; null until the first add of any event and again after the
        /// last sink goes.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint tmp_ConnectionPoint = null;

            IConnectionPointContainer tmp_ConnectionPointContainer = ((IConnectionPointContainer)m_wkConnectionPointContainer.Target);
            {
                // IID passed to FindConnectionPoint to select this event interface's connection
                // point.
                Guid IID_IHighTensionEvents = new Guid(0xB1344DA5, 0x6378, 0x4B77, 0xA8, 0x9A, 0x40, 0x2F, 0x6A, 0x32, 0x51, 0xBA);
                tmp_ConnectionPointContainer.FindConnectionPoint(ref IID_IHighTensionEvents, out tmp_ConnectionPoint);
            }

            m_ConnectionPoint = tmp_ConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_HighTensionEnergyShiftChanged(IHighTensionEvents_HighTensionEnergyShiftChangedEventHandler value) {
            lock (this) {
                // Init runs for whichever event is added first, so later adds of other events
                // reuse the same connection point and list.
                if (m_ConnectionPoint == null)
                    Init();

                IHighTensionEvents_SinkHelper tmp_EventSink = new IHighTensionEvents_SinkHelper();
                int tmp_dwCookie = 0;
                // Each sink is advised on its own, so it gets its own cookie even though it shares
                // the connection point.
                m_ConnectionPoint.Advise(tmp_EventSink, out tmp_dwCookie);

                tmp_EventSink.m_dwCookie = tmp_dwCookie;
                // Only this field is set; the sink's other two callbacks reach null delegates and
                // do nothing.
                tmp_EventSink.m_HighTensionEnergyShiftChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmp_EventSink);
            }
        }

        public void remove_HighTensionEnergyShiftChanged(IHighTensionEvents_HighTensionEnergyShiftChangedEventHandler value) {
            lock (this) {
                // Null means no sink of any of the three events is advised.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmp_Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmp_Count; i++) {
                    IHighTensionEvents_SinkHelper tmp_EventSink = (IHighTensionEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Sinks added for the other two events have this field null and are skipped,
                    // so only shift-changed handlers can match.
                    if (tmp_EventSink.m_HighTensionEnergyShiftChangedDelegate != null) {
                        if (tmp_EventSink.m_HighTensionEnergyShiftChangedDelegate.Equals(value)) {
                            // Remove from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Unadvise.
                            m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // tmp_Count counts sinks of all three events; with one shift-changed
                            // and one availability handler, removing either leaves the connection
                            // point in place.
                            if (tmp_Count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first equal handler is removed; a handler added twice needs
                            // two removes.
                            break;
                        }
                    }
                }
            }
        }

        public void add_HighTensionEnergyShiftIsAvailableChanged(IHighTensionEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler value) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();

                IHighTensionEvents_SinkHelper tmp_EventSink = new IHighTensionEvents_SinkHelper();
                int tmp_dwCookie = 0;
                // The cookie returned here is what the matching remove passes to Unadvise.
                m_ConnectionPoint.Advise(tmp_EventSink, out tmp_dwCookie);

                tmp_EventSink.m_dwCookie = tmp_dwCookie;
                tmp_EventSink.m_HighTensionEnergyShiftIsAvailableChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmp_EventSink);
            }
        }

        public void remove_HighTensionEnergyShiftIsAvailableChanged(IHighTensionEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler value) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;

                int tmp_Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmp_Count; i++) {
                    IHighTensionEvents_SinkHelper tmp_EventSink = (IHighTensionEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // The null check skips sinks of the other two events, whose availability field
                    // was never set.
                    if (tmp_EventSink.m_HighTensionEnergyShiftIsAvailableChangedDelegate != null) {
                        if (tmp_EventSink.m_HighTensionEnergyShiftIsAvailableChangedDelegate.Equals(value)) {
                            // Remove from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Unadvise.
                            m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // Release happens only when this sink was the very last one across all
                            // three events, not merely the last availability handler.
                            if (tmp_Count == 1) {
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

        public void add_HighTensionEnergyShiftSettled(IHighTensionEvents_HighTensionEnergyShiftSettledEventHandler value) {
            lock (this) {
                if (m_ConnectionPoint == null)
                    Init();

                IHighTensionEvents_SinkHelper tmp_EventSink = new IHighTensionEvents_SinkHelper();
                int tmp_dwCookie = 0;
                // A separate advise per handler means the source calls every sink once per event.
                m_ConnectionPoint.Advise(tmp_EventSink, out tmp_dwCookie);

                tmp_EventSink.m_dwCookie = tmp_dwCookie;
                tmp_EventSink.m_HighTensionEnergyShiftSettledDelegate = value;
                m_aEventSinkHelpers.Add(tmp_EventSink);
            }
        }

        public void remove_HighTensionEnergyShiftSettled(IHighTensionEvents_HighTensionEnergyShiftSettledEventHandler value) {
            lock (this) {
                if (m_aEventSinkHelpers == null)
                    return;

                int tmp_Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmp_Count; i++) {
                    IHighTensionEvents_SinkHelper tmp_EventSink = (IHighTensionEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Only sinks created by add_HighTensionEnergyShiftSettled have this field set,
                    // so other sinks cannot match here.
                    if (tmp_EventSink.m_HighTensionEnergyShiftSettledDelegate != null) {
                        if (tmp_EventSink.m_HighTensionEnergyShiftSettledDelegate.Equals(value)) {
                            // Remove from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Unadvise.
                            m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // The connection point and list are dropped only if no sink of any
                            // event remains, so the next add of any event runs Init again.
                            if (tmp_Count == 1) {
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

        public IHighTensionEvents_EventProvider(object container) {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        public void Dispose() {
            lock (this) {
                // Unadvises sinks of all three events with their own cookies before releasing the
                // shared connection point.
                if (m_ConnectionPoint != null) {
                    foreach (IHighTensionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called even when there was nothing to release.
            GC.SuppressFinalize(this);
        }
    }
}
