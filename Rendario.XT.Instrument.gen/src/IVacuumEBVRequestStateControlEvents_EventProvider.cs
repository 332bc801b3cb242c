/*
 * Connects .NET handlers to nine callbacks of a vacuum request-state COM event interface through a
 * single, lazily created connection point. The constructor stores the COM object as a connection
 * point container, and the first add_ call of any kind runs Init, which finds the connection point
 * and starts an empty sink list. Each add_ advises its own sink helper holding one delegate and
 * records the returned cookie. Each remove_ unadvises the first matching sink and, once the shared
 * list empties, releases the connection point. Dispose unadvises whatever is left, and all add_,
 * remove_ and Dispose calls hold the monitor of this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IVacuumEBVRequestStateControlEvents_EventProvider :IVacuumEBVRequestStateControlEvents_Event,IDisposable
    {

        #region IVacuumEBVRequestStateControlEvents_Event Members

        /// <summary>
        /// Each call makes a new sink and a new COM subscription even for a handler already added,
        /// so n adds of one handler need n removes.
        /// </summary>
        public void add_OnValueChanged(IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler handler)
        {
            // Taking the monitor before checking m_ConnectionPoint keeps two first subscribers
            // from both running Init and replacing each other's sink list.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null both before the first subscription and after the last one was removed or
                // Dispose ran; Init restores a working connection point in either case.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                // The COM source returns a cookie that identifies this sink; it is stored on the
                // sink because remove_ and Dispose have no other way to unadvise it.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The sink carries just this handler, which is the value remove_OnValueChanged
                // later compares against.
                eventSink.m_OnValueChangedDelegate = handler;
                // Keeping the sink in the list lets remove_ and Dispose find its cookie later.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one occurrence of the handler; nothing changes if the handler was never
        /// added, if it is null, or if nothing is subscribed at all.
        /// </summary>
        public void remove_OnValueChanged(IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means there is no connection point either, so there is no
                // subscription to undo.
                if (m_aEventSinkHelpers == null)
                    return;
                // count is the size before removal and bounds the loop; the loop exits right after
                // RemoveAt, so no index is read from the shorter list.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only sinks created by add_OnValueChanged have this field set; delegate
                    // Equals compares target and method, so an equal but separately created
                    // delegate still matches.
                    if (helper.m_OnValueChangedDelegate != null && helper.m_OnValueChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise with the stored cookie ends the COM subscription of this sink
                        // only; sinks for other handlers keep theirs.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: with three sinks, count is 3, the list drops to two and the
                        // connection point stays; with one sink, count is 1, the list is now
                        // empty, and the connection point is released and both fields nulled.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_OnValueChanged; the handler goes into the target-value
        /// field of the new sink.
        /// </summary>
        public void add_OnTargetValueChanged(IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares only the target-value field, so a sink made by a different add_ method is never
        /// removed here.
        /// </summary>
        public void remove_OnTargetValueChanged(IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnTargetValueChangedDelegate != null && helper.m_OnTargetValueChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The shared connection point is released only when the removed sink was
                        // the last one left across all nine events.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Shares the one connection point and sink list with the other eight events, so
        /// subscribing here creates them when no other event has done so yet.
        /// </summary>
        public void add_OnFinished(IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With several equal handlers subscribed, each call removes only the earliest-added sink,
        /// since the search runs from index 0 and stops at the first match.
        /// </summary>
        public void remove_OnFinished(IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnFinishedDelegate != null && helper.m_OnFinishedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Init runs only when no event of this interface has a live subscription; otherwise the
        /// existing connection point is reused.
        /// </summary>
        public void add_OnControllableChanged(IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, finally releases the lock and no sink is recorded, while the
                // connection point found by Init stays in place.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release steps as remove_OnValueChanged, checked against the controllable
        /// field.
        /// </summary>
        public void remove_OnControllableChanged(IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnControllableChangedDelegate != null && helper.m_OnControllableChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnValueChanged, with the handler stored in the abortable field.
        /// </summary>
        public void add_OnAbortableChanged(IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only sinks whose abortable field equals the handler; sinks for the other events
        /// are passed over.
        /// </summary>
        public void remove_OnAbortableChanged(IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnAbortableChangedDelegate != null && helper.m_OnAbortableChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is 1 only when this was the sole sink, so the connection point is
                        // kept while any other event still has a subscriber.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnValueChanged, with the handler stored in the state-allowed field.
        /// </summary>
        public void add_OnStateAllowedChanged(IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as remove_OnValueChanged against the state-allowed field; a handler not
        /// found leaves the list and connection point untouched.
        /// </summary>
        public void remove_OnStateAllowedChanged(IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnStateAllowedChangedDelegate != null && helper.m_OnStateAllowedChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnValueChanged, with the handler stored in the state-disallowed field.
        /// </summary>
        public void add_OnStateDisallowedChanged(IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares only the state-disallowed field, so a handler subscribed to state-allowed is
        /// not affected even if it is the same method.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnStateDisallowedChangedDelegate != null && helper.m_OnStateDisallowedChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnValueChanged, with the handler stored in the error field.
        /// </summary>
        public void add_OnError(IVacuumEBVRequestStateControlEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as remove_OnValueChanged against the error field; the first equal sink found
        /// is the one unadvised.
        /// </summary>
        public void remove_OnError(IVacuumEBVRequestStateControlEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnErrorDelegate != null && helper.m_OnErrorDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnValueChanged, with the handler stored in
        /// m__OnSynchronizedChangedDelegate.
        /// </summary>
        public void add__OnSynchronizedChanged(IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumEBVRequestStateControlEvents_SinkHelper eventSink = new IVacuumEBVRequestStateControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release steps as the other remove_ methods, checked against
        /// m__OnSynchronizedChangedDelegate.
        /// </summary>
        public void remove__OnSynchronizedChanged(IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IVacuumEBVRequestStateControlEvents_SinkHelper helper = (IVacuumEBVRequestStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m__OnSynchronizedChangedDelegate != null && helper.m__OnSynchronizedChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Private Members
        /// <summary>
        /// The COM object passed to the constructor, kept so Init can request a connection point
        /// whenever the previous one was released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per add_ call across all nine events; null exactly when m_ConnectionPoint is
        /// null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Created lazily by Init and released when the last sink is removed or on Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only from add_ methods while the instance lock is held and m_ConnectionPoint is
        /// null; it replaces the sink list with an empty one.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The interface identifier of the event interface, given as the 16 bytes the Guid
            // byte-array constructor reads.
            Guid tmp = new Guid(new byte[] { 
                0xe2, 0x5a, 0x8d, 0x98, 
                0x60, 0x73, 0x63, 0x48, 
                0xae, 0x6e, 0x30, 0x87, 
                0x92, 0xb4, 0xa3, 0x91
             });
            // If this call throws, the exception leaves the calling add_ before any sink is
            // advised and m_ConnectionPoint stays null.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Same monitor as the add_ and remove_ methods, so no subscription is added or removed
            // while sinks are being unadvised.
            lock (this)
            {
                // Null means nothing is subscribed or Dispose already ran, so a repeated Dispose
                // only suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    // Each remaining sink is unadvised by its own cookie before the connection
                    // point itself is released.
                    foreach (IVacuumEBVRequestStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // With both fields null, a later add_ call would run Init again and subscribe
                    // afresh.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// The cast to IConnectionPointContainer throws InvalidCastException here if the object
        /// does not implement it, rather than on first subscription.
        /// </summary>
        public IVacuumEBVRequestStateControlEvents_EventProvider(object pUnkCP)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnkCP;
        }
    }
}
