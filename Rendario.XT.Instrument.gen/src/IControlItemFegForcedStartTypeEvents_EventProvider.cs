/*
 * Bridges a COM connection point to nine .NET event add/remove pairs by giving each subscribed
 * handler its own sink object and its own COM connection. The connection point is fetched from the
 * container passed to the constructor on the first add and cached. Every add creates a sink
 * holding one delegate, advises it, and records it with its cookie in a single list shared by all
 * nine events. Every remove finds the first sink holding an equal delegate, unadvises it, and,
 * when it was the last sink of any kind, releases the connection point so the next add fetches it
 * again. Dispose unadvises all remaining sinks at once, and all of these steps run under a lock on
 * the instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    using Rendario.XT.Instrument.gen;

    internal sealed partial class IControlItemFegForcedStartTypeEvents_EventProvider : IControlItemFegForcedStartTypeEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can fetch the connection point
        /// again after the last remove or Dispose has released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink per successful add across all nine events, in the order they were added. It is
        /// created by Init and set to null together with m_ConnectionPoint, so null means no sinks
        /// are held.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null before the first add and again after the last remove or Dispose; the add methods
        /// use null as the sign that Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list.
        /// Only the add methods call it, and only while m_ConnectionPoint is null, so it never
        /// discards a list that still holds advised sinks.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // These bytes identify the outgoing interface whose connection point is requested.
            // They are passed to FindConnectionPoint unchanged and must not be edited.
            Guid riid = new Guid(new byte[]
            {
                110,
                200,
                106,
                140,
                86,
                217,
                62,
                67,
                147,
                125,
                133,
                170,
                133,
                122,
                35,
                57
            });
            // The ComTypes interface reports a failing lookup as an exception. Both fields are
            // then left untouched, m_ConnectionPoint stays null, and the next add tries Init
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A new list is needed because the last remove and Dispose set the old one to null.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a handler by advising a new sink that carries only this delegate, creating
        /// the connection point first if none is held.
        /// </summary>
        public void add_OnValueChanged(IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler handler)
        {
            // Every add, remove and Dispose locks the same instance, so the list and the
            // connection point are never changed by two threads at once.
            Monitor.Enter(this);
            try
            {
                // This is the lazy set-up: the connection point is fetched when a handler is first
                // added, not when the provider is constructed.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A fresh sink is made for every call, so adding the same handler twice opens two
                // connections and the handler runs twice for each event.
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands back the cookie that identifies this connection. If it throws, the
                // sink is never added to the list and no state changes.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // The cookie is the only way to end this connection later; both remove and Dispose
                // pass it to Unadvise.
                sinkHelper.m_dwCookie = pdwCookie;
                // Only this slot is filled, which is how the remove methods tell this sink apart
                // from sinks added for other events.
                sinkHelper.m_OnValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one occurrence of the handler by removing and unadvising the first sink
        /// whose OnValueChanged delegate equals it. A handler that was never added, or a call made
        /// before any add, changes nothing.
        /// </summary>
        public void remove_OnValueChanged(IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last sink is gone, and a
                // remove in that state does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal, so it still includes the sink about to
                    // be removed when the teardown test below runs.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The null check skips sinks that were created for other events.
                            // Delegate equality matches on the same target and method, so a new
                            // delegate built from the same method on the same object still
                            // matches.
                            if (sinkHelper.m_OnValueChangedDelegate != null && sinkHelper.m_OnValueChangedDelegate.Equals(handler) == true)
                            {
                                // Only the first match is taken out, so a handler that was added
                                // twice needs two removes.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // This ends the COM connection for this one sink using the cookie
                                // stored when it was advised.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With a count of 3, removing the match leaves 2 sinks, so the
                                // connection point is kept and the loop stops.
                                if (count > 1)
                                {
                                    break;
                                }
                                // With a count of 1, the list is now empty, so the connection
                                // point is released and both fields are cleared. The next add then
                                // runs Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // The loop walks the list in the order sinks were added and stops at
                            // the first match or at the end.
                            i++;
                            // When nothing matched, the loop ends here and the list and connection
                            // point are unchanged.
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a target-value handler with its own sink and connection. It shares the lazy
        /// set-up, the list and the lock with the other add methods.
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The connection point may have been released by an earlier remove of the last
                // sink of any kind; Init fetches it again from the stored container.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                // The source now holds a reference to the sink and will call it for every event on
                // its interface, not only for the one that fills this slot.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The delegate is attached only after Advise has succeeded.
                sinkHelper.m_OnTargetValueChangedDelegate = handler;
                // This record is what lets remove and Dispose later find the cookie again.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose target-value delegate equals the handler. Its structure
        /// matches every other remove and differs only in which delegate slot is compared.
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count covers sinks of all nine events, because they share one list.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Sinks added for other events keep this slot null, so they never
                            // match here.
                            if (sinkHelper.m_OnTargetValueChangedDelegate != null && sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: one OnValueChanged sink and one OnTargetValueChanged
                                // sink give a count of 2. Removing the target-value one leaves the
                                // other sink connected and the connection point held.
                                if (count > 1)
                                {
                                    break;
                                }
                                // This is reached only when the removed sink was the only sink of
                                // any event.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a finished handler. Its delegate type is distinct from those of the other
        /// events, so each add fills only its own slot.
        /// </summary>
        public void add_OnFinished(IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise fails, the lock is still released by the finally block and the list
                // stays as it was.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Sinks are matched by this field when removed, so it must stay the one set for
                // finished handlers.
                sinkHelper.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one finished handler. A removal with no match leaves every sink connected.
        /// </summary>
        public void remove_OnFinished(IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    // An empty list can occur here only if it was created by Init but no sink was
                    // ever added to it; the loop then does not run.
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (sinkHelper.m_OnFinishedDelegate != null && sinkHelper.m_OnFinishedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie from the add that created this sink,
                                // not the handler.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Releasing the connection point while sinks were still advised
                                // would cut off their handlers. The count test above limits this
                                // to the case where none remain.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a controllable-changed handler through its own sink and connection.
        /// </summary>
        public void add_OnControllableChanged(IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                // Each Advise returns its own cookie, so sinks for the same handler can still be
                // told apart when unadvised.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one controllable-changed handler, matching by delegate equality and taking only
        /// the first sink that matches.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The comparison applies only to this event's slot, so the same method
                            // added for two different events is stored in two sinks, and each
                            // remove takes only its own.
                            if (sinkHelper.m_OnControllableChangedDelegate != null && sinkHelper.m_OnControllableChangedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an abortable-changed handler. Because its connection is separate, this
        /// handler can be removed without affecting handlers of any other event.
        /// </summary>
        public void add_OnAbortableChanged(IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // This sink reacts only to abortable changes, even though the source calls it for
                // every event on the interface.
                sinkHelper.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one abortable-changed handler and releases the connection point when it was the
        /// last sink of any kind.
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (sinkHelper.m_OnAbortableChangedDelegate != null && sinkHelper.m_OnAbortableChangedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The sink has already been removed from the list at this point,
                                // so a later Dispose will not try to unadvise it a second time.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                // After these assignments the provider is back to its state right
                                // after construction, apart from the container it keeps.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a handler for the state-allowed event through its own sink and connection.
        /// </summary>
        public void add_OnStateAllowedChanged(IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init runs inside the lock, so two threads adding at the same time cannot
                    // both fetch the connection point.
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one state-allowed handler; like the other removes, it does nothing once the list
        /// is null.
        /// </summary>
        public void remove_OnStateAllowedChanged(IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // A null handler never matches, because this slot is compared only
                            // when it is non-null.
                            if (sinkHelper.m_OnStateAllowedChangedDelegate != null && sinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a handler for the state-disallowed event through its own sink and connection.
        /// </summary>
        public void add_OnStateDisallowedChanged(IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Storing the handler here is the only step that differs from the other add
                // methods.
                sinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one state-disallowed handler, searching the shared list from its start.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (sinkHelper.m_OnStateDisallowedChangedDelegate != null && sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The snapshot count is compared here, not the current count, so a
                                // value above 1 means other sinks are still in the list.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an error handler through its own sink and connection, set up the same way as
        /// every other event.
        /// </summary>
        public void add_OnError(IControlItemFegForcedStartTypeEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Error sinks are stored in the same list as all other sinks, and Dispose ends
                // them together.
                sinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one error handler; any other sinks that hold an equal error delegate stay
        /// connected.
        /// </summary>
        public void remove_OnError(IControlItemFegForcedStartTypeEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is dropped together with the connection point so that
                                // the next add creates both again.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a handler for the underscore-prefixed synchronized-changed event through the
        /// same sink type as the other eight events.
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = new IControlItemFegForcedStartTypeEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The field name carries the same double underscore as the event, and remove
                // compares against this same field.
                sinkHelper.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one synchronized-changed handler and tears down the connection point when no
        /// sinks of any kind remain.
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        while (true)
                        {
                            IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper = (IControlItemFegForcedStartTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The match again depends only on this slot, so sinks for the other
                            // eight events are passed over.
                            if (sinkHelper.m__OnSynchronizedChangedDelegate != null && sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                            if (i >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only casts and stores the container; no COM connection exists until the first add. A COM
        /// object that lacks the container interface makes this cast throw, while a null argument
        /// is accepted and fails on the first add instead.
        /// </summary>
        public IControlItemFegForcedStartTypeEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer);
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Uses the same lock as the add and remove methods, so Dispose cannot run while one of
            // them is changing the list.
            lock (this)
            {
                // A provider with no sinks, or one that was already disposed, has a null
                // connection point, so calling Dispose again does nothing.
                if (m_ConnectionPoint != null)
                {
                    // Every sink still in the list is unadvised, whatever event it was added for,
                    // using its stored cookie.
                    foreach (IControlItemFegForcedStartTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // The container is kept, so an add after Dispose runs Init and connects again.
                    m_aEventSinkHelpers = null;
                }
            }
            // This runs whether or not any sinks were connected.
            GC.SuppressFinalize(this);
        }
    }
}
