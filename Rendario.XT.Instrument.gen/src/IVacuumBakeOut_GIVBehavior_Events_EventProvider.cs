/*
 * Turns .NET event subscriptions into COM connection-point advisories on a container object passed
 * to the constructor. Each add_ method takes this object's monitor and runs Init on first use to
 * look up the connection point. It then advises a new sink helper that carries only that one
 * handler and records the sink, with its cookie, in a list shared by every event. Each remove_
 * method finds the first sink whose delegate for its event equals the handler and unadvises it.
 * When that was the last sink, it releases the connection point and drops the list, so the next
 * add_ starts over with Init. Dispose unadvises whatever is left, under the same monitor.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;



    internal sealed partial class IVacuumBakeOut_GIVBehavior_Events_EventProvider : IVacuumBakeOut_GIVBehavior_Events_Event, IDisposable
    {
        /// <summary>
        /// Sinks currently advised, in the order they were added, one per add_ call across all
        /// events. It is null before the first add_, and again after the last remove_ or Dispose,
        /// which is why the remove_ methods test it for null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface, which also serves as the setup flag: null
        /// means Init must run before the next Advise. It is released with Marshal.ReleaseComObject
        /// and reset to null at the same moment the sink list is dropped.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Set only in the constructor and never cleared, so Init can look the connection point up
        /// again after an earlier one has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Looks up the connection point and starts an empty sink list. It is reached only from
        /// add_ methods, while the monitor is held and m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Interface identifier built from a fixed 16-byte array. It must name an outgoing
            // interface that the container supports.
            Guid IID_IVacuumBakeOut_GIVBehavior_Events = new Guid(new byte[] {
                    0x6f, 0xf7, 0xbf, 0x67, 0xeb, 0x29, 0x16, 0x4c, 0xaa, 0xaf, 
                    0x8e, 0xb3, 0xbc, 0xe1, 0x4, 0x93});
            // The ComTypes signature returns void, so a failing HRESULT surfaces here as an
            // exception. That happens before either field is set, so the next add_ simply retries
            // Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_IVacuumBakeOut_GIVBehavior_Events, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Each call advises its own sink, so adding the same delegate
        /// twice creates two sinks with two cookies, and each one needs its own remove_ call.
        /// </summary>
        public void add_OnValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler handler)
        {
            // This monitor is the same one that Dispose's lock (this) takes, so the list and the
            // connection point are only ever changed under one lock.
            Monitor.Enter(this);
            try {
                // Lazy setup runs on the first add_ of any event, and again on the first add_
                // after the last remove_ or after Dispose.
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is stored. If it throws, the finally block still
                // exits the monitor and the list is left unchanged. The returned cookie is kept on
                // the sink because Unadvise needs it later.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only this event's delegate field is set here. The remove_ methods match on their
                // own event's field, so a sink added for another event is skipped as long as that
                // field is null.
                eventSink.m_OnValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first sink, in add order, whose OnValueChanged delegate equals the
        /// handler; if nothing matches, or nothing was ever added, it does nothing. Delegate Equals
        /// compares target and method, so a new delegate built for the same method on the same
        /// object still matches.
        /// </summary>
        public void remove_OnValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                // The list is null before the first add_ and after the last sink is removed, and
                // then there is nothing to unadvise.
                if (m_aEventSinkHelpers != null) {
                    // n is the count before any removal. The loop breaks right after its single
                    // RemoveAt, so the stale n never drives another pass over the shrunken list.
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnValueChangedDelegate != null) 
                                    && eventSinkHelper.m_OnValueChangedDelegate.Equals(handler))) {
                            // The sink leaves the list first, and then the cookie saved at add
                            // time tells the connection point which advisory to drop.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // n <= 1 means this was the only sink left. For example, after two
                            // adds, the first remove sees n = 2 and keeps the connection point.
                            // The second remove sees n = 1, releases the connection point and
                            // nulls both fields, so the next add_ calls Init.
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnValueChanged, but the handler goes into the sink's
        /// OnTargetValueChanged field. All events share one connection point and one sink list, so
        /// whichever event is added first triggers Init.
        /// </summary>
        public void add_OnTargetValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the OnTargetValueChanged field, so a sink added for any other event is
        /// never removed here.
        /// </summary>
        public void remove_OnTargetValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnTargetValueChangedDelegate != null) 
                                    && eventSinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The release test counts sinks of every event, not just this one.
                            // With one OnValueChanged sink and one OnTargetValueChanged sink,
                            // removing either one leaves n = 2, so the connection point stays.
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnFinished handler on its own sink and cookie, under the shared monitor.
        /// </summary>
        public void add_OnFinished(IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                // A null handler is not rejected. The sink is advised with a null delegate field
                // and stays in the list, and no remove_ call can match it because each one checks
                // the field for null first. Only Dispose unadvises it.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one matching sink per call, so a handler added three times needs three
        /// calls, and each call rescans from the start of the list.
        /// </summary>
        public void remove_OnFinished(IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnFinishedDelegate != null) 
                                    && eventSinkHelper.m_OnFinishedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnControllableChanged subscription. The new sink goes to the end of the list, so
        /// later removals match in add order.
        /// </summary>
        public void add_OnControllableChanged(IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The scan is linear over the sinks of every event, so its cost grows with all
        /// subscriptions on this provider, not only this event's.
        /// </summary>
        public void remove_OnControllableChanged(IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnControllableChangedDelegate != null) 
                                    && eventSinkHelper.m_OnControllableChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same lazy Init and advise sequence. The cookie and the delegate are both on the sink
        /// before it joins the list.
        /// </summary>
        public void add_OnAbortableChanged(IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The whole search and removal run inside the monitor, so a concurrent add_ cannot shift
        /// the list between the match and the RemoveAt at the found index.
        /// </summary>
        public void remove_OnAbortableChanged(IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnAbortableChangedDelegate != null) 
                                    && eventSinkHelper.m_OnAbortableChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnStateAllowedChanged handler the same way; a failure in Init or Advise
        /// propagates to the caller after the monitor is released.
        /// </summary>
        public void add_OnStateAllowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If Unadvise throws, the sink is already out of the list, and the finally block still
        /// releases the monitor.
        /// </summary>
        public void remove_OnStateAllowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                    && eventSinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnStateDisallowedChanged handler with its own sink and cookie.
        /// </summary>
        public void add_OnStateDisallowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the OnStateDisallowedChanged field only; the first equal delegate in add
        /// order is removed.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                    && eventSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnError handler; like the other add_ methods, it reuses the existing
        /// connection point when one is already set.
        /// </summary>
        public void add_OnError(IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose OnError delegate equals the handler, releasing the
        /// connection point if it was the only sink left.
        /// </summary>
        public void remove_OnError(IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnErrorDelegate != null) 
                                    && eventSinkHelper.m_OnErrorDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes through the sink's m__OnSynchronizedChangedDelegate field, following the same
        /// steps as the other add_ methods.
        /// </summary>
        public void add__OnSynchronizedChanged(IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSink = new IVacuumBakeOut_GIVBehavior_Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m__OnSynchronizedChangedDelegate and applies the same last-sink release rule
        /// as every other remove_ method.
        /// </summary>
        public void remove__OnSynchronizedChanged(IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumBakeOut_GIVBehavior_Events_SinkHelper eventSinkHelper = ((IVacuumBakeOut_GIVBehavior_Events_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                    && eventSinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container, cast to IConnectionPointContainer. An object that does not
        /// implement that interface throws InvalidCastException here, and the connection point is
        /// not looked up until the first add_.
        /// </summary>
        public IVacuumBakeOut_GIVBehavior_Events_EventProvider(Object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Takes the same monitor as add_ and remove_, so disposal waits for any subscription
            // change already in progress.
            lock (this)
            {
                // A null connection point means nothing was added, or every sink was already
                // removed. A second Dispose also takes this path and only suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises each remaining sink by its cookie, including sinks with null
                    // delegates that no remove_ call can match.
                    foreach (IVacuumBakeOut_GIVBehavior_Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // The container reference is kept, so an add_ after Dispose runs Init and
                    // subscribes again.
                    m_aEventSinkHelpers = null;
                }
            }
            // Called on every Dispose, outside the lock, whether or not anything was advised.
            GC.SuppressFinalize(this);
        }
    }
}
