/*
 * Bridges .NET event subscription onto a COM connection point. Each add_ method wraps one handler
 * in a new IActionEvents_SinkHelper, advises it on the connection point and keeps it in a shared
 * list. Each remove_ method finds a sink by delegate equality, unadvises it and drops it from the
 * list. The connection point is looked up from the constructor's container on the first add, and
 * again on the first add after it was released by the last removal or by Dispose. All event kinds
 * share that one connection point and one sink list, so a sink for any event keeps the connection
 * alive. Adds, removes and Dispose all serialize on this instance's monitor.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class IActionEvents_EventProvider : IActionEvents_Event, IDisposable
    {
        /// <summary>
        /// COM object given to the constructor. Only Init reads it, to look up the connection
        /// point, and nothing here releases it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, for every event kind, in the order they were added. It is null
        /// before the first add and again after the last removal or Dispose. Remove methods test it
        /// for null; add methods rely on Init to create it whenever m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init. Init, the last removal and Dispose set or clear it
        /// together with the sink list, and null means the next add must call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface identified by the GUID below and
        /// starts an empty sink list. Callers run it under the instance lock, and only when
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;

            // The Guid(byte[]) constructor requires exactly 16 bytes. This value is the interface
            // ID handed to FindConnectionPoint, so it selects which outgoing interface of the
            // container gets connected.
            Guid iid = new Guid(new byte[]
			{
				210,
				161,
				119,
				144,
				46,
				250,
				164,
				66,
				133,
				146,
				87,
				243,
				231,
				166,
				198,
				231
			});
            // FindConnectionPoint reports a failing HRESULT as an exception. The exception
            // propagates out of the calling add method after its finally block releases the lock,
            // and both fields keep their previous values.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // Each new connection gets its own empty list, which add methods append to and remove
            // methods search.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes handler by advising a dedicated sink. Nothing checks for duplicates, so
        /// adding the same handler twice yields two advised sinks with two cookies, and each needs
        /// its own remove.
        /// </summary>
        public void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler handler)
        {
            // Monitor.Enter(this) takes the same monitor as lock (this) in Dispose, so adds,
            // removes and Dispose never interleave on one instance.
            Monitor.Enter(this);
            try
            {
                // Lazy connect: true on the first add, and on the first add after the last remove
                // or after Dispose.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new sink per handler, so each subscription has its own cookie and can be
                // unadvised without disturbing the others.
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie = 0;
                // Advise registers the sink with the COM source and returns the cookie that
                // Unadvise later needs. If Advise throws, the sink is never listed and the finally
                // block still releases the lock.
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                // The cookie is kept on the sink itself, because removal finds sinks by delegate
                // rather than by cookie.
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                // Only this delegate field is set here, and it is the field remove_OnStateChanged
                // compares against.
                actionEvents_SinkHelper.m_OnStateChangedDelegate = handler;
                // Listing the sink is what lets remove and Dispose find it and unadvise it later.
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one sink whose delegate equals handler. A handler that was never added, or is already
        /// removed, is ignored without error.
        /// </summary>
        public void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Null means no connection is held, either because nothing was added or because it
                // was already released, so the call does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt, so it stays the size before removal; the
                    // check below uses it to spot removal of the only sink. Example: with one sink
                    // listed, count is 1, so removing it releases the connection point. With three
                    // sinks of any kinds, count is 3 and the connection stays.
                    int count = this.m_aEventSinkHelpers.Count;
                    // The loop can keep the stale count because it returns right after its single
                    // RemoveAt, so indices never shift under it.
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // The null test skips sinks made for other event kinds, since this code
                        // never sets their field for this event. Delegate Equals compares target
                        // and method, so a different delegate instance for the same method and
                        // target still matches. A null handler never matches.
                        if (actionEvents_SinkHelper.m_OnStateChangedDelegate != null && actionEvents_SinkHelper.m_OnStateChangedDelegate.Equals(handler))
                        {
                            // The sink leaves the list before Unadvise is called. If Unadvise
                            // throws, the exception passes out through finally with the sink
                            // already removed from the list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            // count <= 1 here means the list is now empty. The connection point is
                            // released and both fields are cleared, so the next add calls Init.
                            if (count <= 1)
                            {
                                // ReleaseComObject decrements the runtime callable wrapper's
                                // reference count on the connection point obtained in Init.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Returns after the first match, so each call removes only one of
                            // several equal subscriptions.
                            return;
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
        /// Same subscribe steps as add_OnStateChanged, but the handler goes into the sink's
        /// startable-changed field, the only field remove_OnStartableChanged compares.
        /// </summary>
        public void add_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                // No initial value is needed, because an out argument is always assigned by the
                // call.
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnStartableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_OnStateChanged for the startable-changed field. The list it searches
        /// still holds sinks of every kind, so count and the release decision cover all
        /// subscriptions, not just this event's.
        /// </summary>
        public void remove_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnStartableChangedDelegate != null && actionEvents_SinkHelper.m_OnStartableChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            // Example: two sinks are listed, one for this event and one for state
                            // changes. Removing this one sees count 2, so the connection point
                            // stays for the other sink.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Subscribes one handler on its own sink. If an earlier last removal released the
        /// connection, this add reconnects through Init before advising.
        /// </summary>
        public void add_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnCancellableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one cancellable-changed handler. With nothing subscribed, or after Dispose,
        /// m_aEventSinkHelpers is null and the method returns at once.
        /// </summary>
        public void remove_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnCancellableChangedDelegate != null && actionEvents_SinkHelper.m_OnCancellableChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Same add pattern. The cookie and delegate are stored and the sink listed only after
        /// Advise succeeds, so a failed Advise leaves no half-built entry in the list.
        /// </summary>
        public void add_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the abortable-changed field only, so a handler subscribed under a different
        /// event is not found here.
        /// </summary>
        public void remove_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnAbortableChangedDelegate != null && actionEvents_SinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Subscribes a timeout-changed handler. Like every add, it holds the instance monitor
        /// across Init and Advise, so a concurrent remove cannot release the connection point in
        /// between.
        /// </summary>
        public void add_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnTimeoutChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one timeout-changed sink by delegate equality. RemoveAt comes before Unadvise,
        /// and the release branch runs only when this was the only listed sink.
        /// </summary>
        public void remove_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnTimeoutChangedDelegate != null && actionEvents_SinkHelper.m_OnTimeoutChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            // Example: count 1 means this sink was the last of any kind, so
                            // ReleaseComObject runs and the next add for any event calls Init.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Subscribes a progress-changed handler on a new sink. A null handler is advised and
        /// listed too, but remove_OnProgressChanged cannot match it, so only Dispose unadvises it.
        /// </summary>
        public void add_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnProgressChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first listed progress-changed sink equal to handler, scanning in the
        /// order the sinks were added.
        /// </summary>
        public void remove_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnProgressChangedDelegate != null && actionEvents_SinkHelper.m_OnProgressChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Adds a finished handler. The list grows with each add and shrinks only through matching
        /// removes or Dispose.
        /// </summary>
        public void add_OnFinished(IActionEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a finished handler. Unadvise needs the cookie Advise returned for this exact
        /// sink, which is why the cookie is read from the sink just matched.
        /// </summary>
        public void remove_OnFinished(IActionEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnFinishedDelegate != null && actionEvents_SinkHelper.m_OnFinishedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Adds an error handler with the same lazy connect, advise and list steps.
        /// </summary>
        public void add_OnError(IActionEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an error handler. A release here clears only the connection point and the list
        /// and keeps m_ConnectionPointContainer, so a later add can look the connection point up
        /// again.
        /// </summary>
        public void remove_OnError(IActionEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnErrorDelegate != null && actionEvents_SinkHelper.m_OnErrorDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Adds a cancelled handler. Any exception from Init or Advise reaches the caller after the
        /// monitor is released.
        /// </summary>
        public void add_OnCancelled(IActionEvents_OnCancelledEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnCancelledDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a cancelled handler. Calling it again with the same handler after its only sink
        /// was removed finds no match and does nothing.
        /// </summary>
        public void remove_OnCancelled(IActionEvents_OnCancelledEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnCancelledDelegate != null && actionEvents_SinkHelper.m_OnCancelledDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Adds an aborted handler on its own sink, with its own cookie.
        /// </summary>
        public void add_OnAborted(IActionEvents_OnAbortedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnAbortedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an aborted handler. Sinks for other events stay advised and listed.
        /// </summary>
        public void remove_OnAborted(IActionEvents_OnAbortedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnAbortedDelegate != null && actionEvents_SinkHelper.m_OnAbortedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Adds a synchronized-changed handler. Like the other events, it shares the single
        /// connection point.
        /// </summary>
        public void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IActionEvents_SinkHelper actionEvents_SinkHelper = new IActionEvents_SinkHelper();
                int dwCookie;
                this.m_ConnectionPoint.Advise(actionEvents_SinkHelper, out dwCookie);
                actionEvents_SinkHelper.m_dwCookie = dwCookie;
                actionEvents_SinkHelper.m_OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(actionEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a synchronized-changed handler. After a release here, any add method reconnects
        /// through Init.
        /// </summary>
        public void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IActionEvents_SinkHelper actionEvents_SinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (actionEvents_SinkHelper.m_OnSynchronizedChangedDelegate != null && actionEvents_SinkHelper.m_OnSynchronizedChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(actionEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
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
        /// Stores the container only, and no COM call happens until the first add. The cast throws
        /// InvalidCastException when container does not implement IConnectionPointContainer.
        /// </summary>
        public IActionEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises every listed sink, releases the connection point and clears both fields. A
        /// second call, or a call with nothing subscribed, finds m_ConnectionPoint null and does
        /// nothing except SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            // lock (this) takes the same monitor as the add and remove methods.
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Each sink is unadvised with the cookie stored when it was added. The list is
                    // not modified during the loop and is only set to null afterwards.
                    foreach (IActionEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Released only after all Unadvise calls, since those calls go through this
                    // connection point.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, whether or not anything was released.
            GC.SuppressFinalize(this);
        }
    }
}
