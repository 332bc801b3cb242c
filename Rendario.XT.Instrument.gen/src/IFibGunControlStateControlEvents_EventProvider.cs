/*
 * Connects .NET handlers for the FibGunControlState control events to a COM connection point on
 * the object given to the constructor. The first add_ call runs Init, which finds the connection
 * point by interface ID and creates the helper list. Each add_ wraps its one handler in a new sink
 * helper, advises it and keeps it with its cookie. Each remove_ unadvises the first helper holding
 * an equal delegate and releases the connection point once the list is empty. Dispose unadvises
 * whatever is left, and every add_, remove_ and Dispose call runs under a Monitor lock on the
 * instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed class IFibGunControlStateControlEvents_EventProvider : IFibGunControlStateControlEvents_Event, System.IDisposable
    {
        

        /// <summary>
        /// Runs only from the add_ methods, under the lock, when m_ConnectionPoint is null. So
        /// after the last handler is removed or after Dispose, the next add_ looks the connection
        /// point up again and starts a new list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // Guid(byte[]) reads the first three fields little-endian, so this array is the
            // in-memory layout of the interface ID rather than its usual text form.
            Guid tmp_guid = new Guid(new byte[] {
                0x8e, 0x92, 0x24, 0x9b, 0x12, 0x36, 0x61, 0x46, 0xb0, 0x77, 0x2b, 0x7c, 0xd2, 0x88, 0x84, 0xcd
                });

            // A failing HRESULT here becomes an exception, so neither field below is assigned and
            // the exception leaves the calling add_ after its finally block releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            m_ConnectionPoint = pCP;
            

            // The list is created only here, right after the connection point is stored, so a
            // non-null connection point comes with a list.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The event source as cast in the constructor; it is kept for the life of the provider
        /// because Init may run again after the connection point has been dropped.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscribed handler, oldest first; null before the first add_ and
        /// again after the last remove_ or after Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means nothing is advised; the add_ methods test it to decide whether Init must run
        /// first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        #region IFibGunControlStateControlEvents_Event Members

        public void add_OnValueChanged(IFibGunControlStateControlEvents_OnValueChangedEventHandler handler)
        {
            // Locking on the instance serializes every add_, remove_ and Dispose, so the list, the
            // cookies and the connection point change together; any outside code that locks this
            // object contends for the same lock.
            Monitor.Enter(this);
            try
            {
                // Lazy setup on the first subscription, or again after the connection point was
                // released.
                if (m_ConnectionPoint == null)
                    Init();

                // Each handler gets its own helper and its own Advise, so the cookie stored in the
                // helper identifies exactly this subscription.
                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                // If Advise throws, the helper gets no handler and is never stored. The finally
                // block still releases the lock, and the connection point and list stay as they
                // were, possibly freshly created by Init and still empty.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                // The cookie is the only key Unadvise accepts, so it must be in the helper before
                // the helper joins the list that remove_ and Dispose walk.
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnValueChangedDelegate = handler;
                // Adding the same handler twice gives two helpers and two cookies, so it has to be
                // removed twice.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Undoes at most one add_OnValueChanged. It scans helpers from the oldest, takes the first
        /// whose OnValueChanged delegate equals the handler, removes it from the list and unadvises
        /// its cookie.
        /// </summary>
        public void remove_OnValueChanged(IFibGunControlStateControlEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means nothing is advised: Init has not run, the last handler was
                // removed, or Dispose ran. A handler that was never added is then ignored without
                // error.
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                // count is taken before any removal, and the loop breaks right after RemoveAt, so
                // no index is read after the list shrinks.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The null test skips helpers with no OnValueChanged delegate.
                        // Delegate.Equals compares type, target and method, so a new delegate
                        // built from the same instance method matches the one passed to add_.
                        if (null != tmpEventSink.m_OnValueChangedDelegate && tmpEventSink.m_OnValueChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The helper is already out of the list, so if Unadvise throws it
                            // stays removed and the exception leaves through the finally block.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // count is the size before removal, so this holds only when the helper
                            // just removed was the last one. With one helper, count is 1, the list
                            // is now empty and the connection point is released. With three
                            // helpers and a match at index 1, count is 3, two remain and the
                            // connection point is kept.
                            if (count <= 1)
                            {
                                // ReleaseComObject drops the wrapper's reference to the connection
                                // point; clearing both fields makes the next add_ go through Init
                                // again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same steps as add_OnValueChanged, but the handler goes into the helper's
        /// OnTargetValueChanged field; it shares the list and connection point with every other
        /// event of this provider.
        /// </summary>
        public void add_OnTargetValueChanged(IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only helpers whose OnTargetValueChanged delegate equals the handler are candidates.
        /// Helpers made by the other add_ methods are passed over by the null test or by Equals,
        /// since delegates of different types are never equal.
        /// </summary>
        public void remove_OnTargetValueChanged(IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m_OnTargetValueChangedDelegate && tmpEventSink.m_OnTargetValueChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The connection point is shared by all events, so removing the last
                            // OnTargetValueChanged handler releases it only if no handler for any
                            // other event remains.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnFinished handler; a failure in Init or Advise surfaces as an exception
        /// after the lock is released.
        /// </summary>
        public void add_OnFinished(IFibGunControlStateControlEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the oldest helper with an equal OnFinished delegate; later duplicates stay
        /// advised until removed in turn.
        /// </summary>
        public void remove_OnFinished(IFibGunControlStateControlEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m_OnFinishedDelegate && tmpEventSink.m_OnFinishedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // Example: one OnFinished helper and one OnError helper give count 2,
                            // so after this removal the connection point stays open for OnError.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnControllableChanged handler through its own helper and cookie, creating
        /// the connection point first if none is held.
        /// </summary>
        public void add_OnControllableChanged(IFibGunControlStateControlEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A null list means there is nothing to scan, so the call returns at once.
        /// </summary>
        public void remove_OnControllableChanged(IFibGunControlStateControlEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The helper is matched on its OnControllableChanged delegate alone; its
                        // cookie is what Unadvise needs.
                        if (null != tmpEventSink.m_OnControllableChangedDelegate && tmpEventSink.m_OnControllableChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnAbortableChanged handler, storing the cookie from Advise before the
        /// helper joins the list.
        /// </summary>
        public void add_OnAbortableChanged(IFibGunControlStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises and drops the first helper whose OnAbortableChanged delegate equals the
        /// handler; the loop stops at the first match.
        /// </summary>
        public void remove_OnAbortableChanged(IFibGunControlStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m_OnAbortableChangedDelegate && tmpEventSink.m_OnAbortableChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // True only when this was the only helper left, whatever event it
                            // belonged to.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnStateAllowedChanged handler under the instance lock.
        /// </summary>
        public void add_OnStateAllowedChanged(IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler that is not found leaves the list and the connection point unchanged.
        /// </summary>
        public void remove_OnStateAllowedChanged(IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Equals is called on the stored delegate, so a null handler argument
                        // simply finds no match.
                        if (null != tmpEventSink.m_OnStateAllowedChangedDelegate && tmpEventSink.m_OnStateAllowedChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnStateDisallowedChanged handler; each call advises one more helper, even
        /// for a handler already added.
        /// </summary>
        public void add_OnStateDisallowedChanged(IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing the last remaining helper releases the connection point and sets the list to
        /// null, so the next add_ runs Init again.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m_OnStateDisallowedChangedDelegate && tmpEventSink.m_OnStateDisallowedChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnError handler, with the same lazy Init and one helper per handler.
        /// </summary>
        public void add_OnError(IFibGunControlStateControlEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises the oldest helper whose OnError delegate equals the handler.
        /// </summary>
        public void remove_OnError(IFibGunControlStateControlEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m_OnErrorDelegate && tmpEventSink.m_OnErrorDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a _OnSynchronizedChanged handler; the helper field and handler type carry the
        /// same leading underscore as the method.
        /// </summary>
        public void add__OnSynchronizedChanged(IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IFibGunControlStateControlEvents_SinkHelper eventSink = new IFibGunControlStateControlEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal rules as the other remove_ methods, matched on the _OnSynchronizedChanged
        /// delegate.
        /// </summary>
        public void remove__OnSynchronizedChanged(IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                IFibGunControlStateControlEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IFibGunControlStateControlEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m__OnSynchronizedChangedDelegate && tmpEventSink.m__OnSynchronizedChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // Example: if this helper was the only one, count is 1, so the
                            // connection point is released and both fields are cleared.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        #endregion

        /// <summary>
        /// The cast happens here, so an object without IConnectionPointContainer fails at
        /// construction; no connection point is looked up until the first add_.
        /// </summary>
        public IFibGunControlStateControlEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        #region IDisposable Members

        /// <summary>
        /// Unadvises every remaining helper, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is advised, so a second Dispose, or one
                // before any add_, only takes the lock and suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    try
                    {
                        // The list is non-null here because Init creates it together with the
                        // connection point, and each path that clears one clears the other.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IFibGunControlStateControlEvents_SinkHelper tmpEventSink = (IFibGunControlStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // If any Unadvise throws, the loop stops, but the finally block below
                            // still releases the connection point and clears both fields before
                            // the exception leaves.
                            m_ConnectionPoint.Unadvise(tmpEventSink.m_dwCookie);
                        }
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
