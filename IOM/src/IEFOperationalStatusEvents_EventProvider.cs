/*
 * Connects a .NET event for operational status changes to the COM connection point of the
 * container passed to the constructor. Every add creates and advises a separate sink helper
 * holding the handler and its cookie. Every remove finds the first sink with an equal handler and
 * unadvises it. The connection point is found on demand and released once no sinks remain or
 * Dispose runs. All subscription changes happen under a lock on the provider.
 */
namespace IOM {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IEFOperationalStatusEvents_EventProvider : IEFOperationalStatusEvents_Event, IDisposable {
        /// <summary>
        /// Held weakly so the provider never extends the container's lifetime; it is only read when
        /// Init must find the connection point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Advised sinks; non-null exactly while m_ConnectionPoint is non-null, because both are
        /// set by Init and cleared together.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint tmp_ConnectionPoint = null;

            IConnectionPointContainer tmp_ConnectionPointContainer = ((IConnectionPointContainer)m_wkConnectionPointContainer.Target);
            {
                // IID passed to FindConnectionPoint to select the connection point for this
                // outgoing interface.
                Guid IID_IEFOperationalStatusEvents = new Guid(0xA7D96F1B, 0x1E40, 0x4973, 0xBD, 0x9B, 0x8A, 0xC8, 0xF0, 0x21, 0x02, 0xCE);
                tmp_ConnectionPointContainer.FindConnectionPoint(ref IID_IEFOperationalStatusEvents, out tmp_ConnectionPoint);
            }

            m_ConnectionPoint = tmp_ConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OperationalStatusChanged(IEFOperationalStatusEvents_OperationalStatusChangedEventHandler value) {
            lock (this) {
                // The first add, and the first add after everything was released, looks the
                // connection point up again.
                if (m_ConnectionPoint == null)
                    Init();

                IEFOperationalStatusEvents_SinkHelper tmp_EventSink = new IEFOperationalStatusEvents_SinkHelper();
                int tmp_dwCookie = 0;
                // The cookie returned here is stored on the sink, since Unadvise needs it and the
                // sink object alone cannot be used.
                m_ConnectionPoint.Advise(tmp_EventSink, out tmp_dwCookie);

                tmp_EventSink.m_dwCookie = tmp_dwCookie;
                tmp_EventSink.m_OperationalStatusChangedDelegate = value;
                m_aEventSinkHelpers.Add(tmp_EventSink);
            }
        }

        public void remove_OperationalStatusChanged(IEFOperationalStatusEvents_OperationalStatusChangedEventHandler value) {
            lock (this) {
                // Nothing has been added, or the last sink was already released, so removal is a
                // no-op.
                if (m_aEventSinkHelpers == null)
                    return;

                int tmp_Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tmp_Count; i++) {
                    IEFOperationalStatusEvents_SinkHelper tmp_EventSink = (IEFOperationalStatusEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (tmp_EventSink.m_OperationalStatusChangedDelegate != null) {
                        // Equality is Delegate.Equals, so a handler built from the same target and
                        // method matches even if it is a different delegate object.
                        if (tmp_EventSink.m_OperationalStatusChangedDelegate.Equals(value)) {
                            // Remove from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Unadvise.
                            m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // tmp_Count was read before RemoveAt, so 1 means that sink was the
                            // last; the COM wrapper is released and both fields are nulled so the
                            // next add runs Init.
                            if (tmp_Count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving at once avoids indexing past the end of the list, which is
                            // now one shorter than tmp_Count.
                            break;
                        }
                    }
                }
            }
        }

        public IEFOperationalStatusEvents_EventProvider(object container) {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        public void Dispose() {
            lock (this) {
                // A null connection point means nothing is advised, so Dispose has nothing to
                // undo; calling it twice is harmless.
                if (m_ConnectionPoint != null) {
                    foreach (IEFOperationalStatusEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was released.
            GC.SuppressFinalize(this);
        }
    }
}
