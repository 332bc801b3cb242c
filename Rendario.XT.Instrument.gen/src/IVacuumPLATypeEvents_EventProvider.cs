/*
 * Keeps a lazily opened COM connection point on a container object and links .NET event handlers
 * to it, with one sink object per handler. The constructor only stores the container. The first
 * add_ call runs Init, which finds the connection point for a fixed interface id and creates the
 * sink list. Each add_ creates an IVacuumPLATypeEvents_SinkHelper, advises it, stores the returned
 * cookie and the handler on it, and appends it to the list. Each remove_ finds the first sink
 * holding an equal handler in its own field and unadvises it by cookie; if that sink was the last
 * one, it releases the connection point. Every add_, remove_ and Dispose holds the monitor on this
 * instance, so these changes run one at a time.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IVacuumPLATypeEvents_EventProvider : IVacuumPLATypeEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the source object given to the constructor. It is kept for the life of the
        /// provider so Init can look up the connection point again after the last handler has been
        /// removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Lists the sinks currently advised, in the order they were added. It is null before the
        /// first add_ and becomes null again after the last remove_ or after Dispose. Each entry
        /// has only the delegate field set by the add_ that created it.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is open. The add_ methods test this field to decide whether
        /// Init must run first, while the remove_ methods test the list instead.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Opens the connection by looking up the connection point on the container and starting an
        /// empty sink list. Only the add_ methods call it, under the lock, when m_ConnectionPoint
        /// is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            // This is the interface id whose connection point is requested. The Guid(byte[])
            // constructor requires exactly 16 bytes.
            Guid guid = new Guid(new byte[]
            {
                50, 122, 52, 125, 47, 125, 75, 71,
                186, 115, 151, 9, 243, 225, 90, 10
            });
            // A failing HRESULT here surfaces as an exception, so neither field below is assigned
            // and the next add_ runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // Each Init starts a fresh list, so sinks from an earlier, released connection are
            // never mixed in.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers handler for value-changed callbacks by giving it a sink of its own. Adding the
        /// same handler twice advises two sinks, and the handler then runs once through each of
        /// them.
        /// </summary>
        public void add_OnValueChanged(IVacuumPLATypeEvents_OnValueChangedEventHandler handler)
        {
            // Uses the same monitor as every other add_, remove_ and Dispose, so the Init check,
            // Advise and the list update act as one step with respect to them.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // Creates one sink per handler. Only the value-changed field is set, so the sink's
                // other delegate fields stay null.
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise registers the sink with the source and returns the cookie that Unadvise
                // needs later. If Advise throws, the sink is never stored and the finally block
                // still releases the lock.
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                // The cookie is kept on the sink itself, because the list holds sinks, not
                // cookies.
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnValueChangedDelegate = handler;
                // The sink is appended only after Advise succeeded, so every listed sink carries a
                // cookie that Advise returned.
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose value-changed delegate equals handler, so a handler added
        /// twice needs two removals. Returns quietly when nothing is advised or nothing matches.
        /// </summary>
        public void remove_OnValueChanged(IVacuumPLATypeEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null when nothing was ever added or when the connection has been
                // released, so removing is then a no-op.
                if (this.m_aEventSinkHelpers == null)
                    return;
                // Count is read once before the loop. Because the method returns right after its
                // single RemoveAt, the old value is never used to index the shortened list.
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                // An empty but non-null list also returns at once.
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Delegate equality compares target and method, and for a multicast delegate
                    // the whole invocation list, so a new delegate built from the same method on
                    // the same object still matches. Sinks added for other events have null here
                    // and are skipped.
                    if (sinkHelper.m_OnValueChangedDelegate != null &&
                        sinkHelper.m_OnValueChangedDelegate.Equals(handler))
                    {
                        // The sink is taken out of the list first and then unadvised by the cookie
                        // stored on it.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count is the size before removal, so count <= 1 means the list is now
                        // empty. Example: with [A, B, C] and a match at B, count is 3, so B is
                        // removed and unadvised and the connection point stays open for A and C.
                        // With only [A], count is 1, so the connection point is released and both
                        // fields are reset, and the next add_ runs Init again.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        // Only the first match is removed, even when the same handler was added
                        // more than once.
                        return;
                    }

                    ++index;
                    // When the end of the list is reached with no match, the loop stops and the
                    // method returns with nothing changed.
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as add_OnValueChanged but stores handler in the sink's
        /// target-value field.
        /// </summary>
        public void add_OnTargetValueChanged(IVacuumPLATypeEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same search and release rules as remove_OnValueChanged, but compares only the
        /// target-value field.
        /// </summary>
        public void remove_OnTargetValueChanged(IVacuumPLATypeEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnTargetValueChangedDelegate != null &&
                        sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Here too the connection is released only when the removed sink was the
                        // last sink of any event kind, not merely the last target-value sink.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The finished handler takes no arguments, but its sink is advised, given a cookie and
        /// tracked the same way as the others.
        /// </summary>
        public void add_OnFinished(IVacuumPLATypeEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the finished field only. Any sink of another kind placed before a match just
        /// moves the index forward.
        /// </summary>
        public void remove_OnFinished(IVacuumPLATypeEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnFinishedDelegate != null && sinkHelper.m_OnFinishedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers controllable-changed handlers with the same steps, putting the handler in
        /// m_OnControllableChangedDelegate.
        /// </summary>
        public void add_OnControllableChanged(IVacuumPLATypeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnControllableChanged(IVacuumPLATypeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnControllableChangedDelegate != null &&
                        sinkHelper.m_OnControllableChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Example: with sinks [finished, controllable], removing the controllable
                        // handler sees count 2, so the finished sink keeps the connection point
                        // open.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers abortable-changed handlers the same way: lazy Init, one sink, and its cookie
        /// stored before the sink is listed.
        /// </summary>
        public void add_OnAbortableChanged(IVacuumPLATypeEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches only the abortable field. A handler never added here leaves both the list and
        /// the connection untouched.
        /// </summary>
        public void remove_OnAbortableChanged(IVacuumPLATypeEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnAbortableChangedDelegate != null &&
                        sinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers state-allowed handlers. Each call advises its own sink and gets its own
        /// cookie, even for a handler that is already registered.
        /// </summary>
        public void add_OnStateAllowedChanged(IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnStateAllowedChanged(IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnStateAllowedChangedDelegate != null &&
                        sinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count was taken before RemoveAt, so a value of 1 here means this was the
                        // only sink left.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers state-disallowed handlers with the same lock, lazy Init and Advise order as
        /// the other add_ methods.
        /// </summary>
        public void add_OnStateDisallowedChanged(IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose state-disallowed field equals handler; every other sink
        /// stays advised.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnStateDisallowedChangedDelegate != null &&
                        sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Error handlers are advised the same way, with one sink and one cookie per call.
        /// </summary>
        public void add_OnError(IVacuumPLATypeEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares only the error field. A missing handler ends the loop without any change.
        /// </summary>
        public void remove_OnError(IVacuumPLATypeEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers synchronized-changed handlers, storing them in
        /// m__OnSynchronizedChangedDelegate with the same lazy Init and cookie handling.
        /// </summary>
        public void add__OnSynchronizedChanged(IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IVacuumPLATypeEvents_SinkHelper vacuumPlaTypeEventsSinkHelper = new
                    IVacuumPLATypeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(vacuumPlaTypeEventsSinkHelper, out pdwCookie);
                vacuumPlaTypeEventsSinkHelper.m_dwCookie = pdwCookie;
                vacuumPlaTypeEventsSinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(vacuumPlaTypeEventsSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Applies the same first-match rule as the other remove_ methods and releases the
        /// connection point when the last sink is gone.
        /// </summary>
        public void remove__OnSynchronizedChanged(IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (index >= count)
                    return;
                while (true)
                {
                    IVacuumPLATypeEvents_SinkHelper
                        sinkHelper = (IVacuumPLATypeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if (sinkHelper.m__OnSynchronizedChangedDelegate != null &&
                        sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        return;
                    }

                    ++index;
                    if (index >= count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. The cast throws InvalidCastException at construction if the
        /// object does not implement IConnectionPointContainer, and no connection is made until the
        /// first add_.
        /// </summary>
        public IVacuumPLATypeEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // lock (this) takes the same monitor as Monitor.Enter(this) in the add_ and remove_
            // methods, so Dispose cannot interleave with them.
            lock (this)
            {
                // A null connection point means nothing is advised, so a second Dispose, or one
                // after the last remove_, does nothing inside the lock.
                if (m_ConnectionPoint != null)
                {
                    // Each remaining sink is unadvised by its own cookie, whichever event it was
                    // added for.
                    foreach (IVacuumPLATypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases this wrapper's reference to the connection point, then resets both
                    // fields just as the last remove_ does, so a later add_ would run Init again.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs on every call, outside the lock, even when no connection was open.
            GC.SuppressFinalize(this);
        }
    }
}
