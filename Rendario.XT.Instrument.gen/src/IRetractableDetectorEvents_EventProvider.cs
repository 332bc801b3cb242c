/*
 * Bridges callbacks from a COM object's connection point to .NET handlers for four
 * retractable-detector events. The constructor keeps the object as a connection point container,
 * and the first add_ call runs Init, which looks up the connection point and creates the sink
 * list. Each add_ advises a fresh sink helper that carries one handler and the cookie returned for
 * it. Each remove_ unadvises the first sink holding an equal handler; when that sink was the last
 * one, it releases the connection point so a later add_ starts over. Dispose unadvises all
 * remaining sinks, and add_, remove_ and Dispose all hold the monitor of this instance, so they
 * never interleave.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IRetractableDetectorEvents_EventProvider :IRetractableDetectorEvents_Event,IDisposable
    {

        #region IRetractableDetectorEvents_Event Members

        /// <summary>
        /// Every call gets its own sink helper and its own COM subscription, so adding the same
        /// handler twice creates two advisements and needs two removals.
        /// </summary>
        public void add_OnStateChanged(IRetractableDetectorEvents_OnStateChangedEventHandler handler)
        {
            // This is the same monitor Dispose takes with lock(this), so subscription changes and
            // disposal are serialized.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing has been subscribed yet, the last sink was
                // removed, or Dispose ran; Init then rebuilds both the connection point and an
                // empty sink list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IRetractableDetectorEvents_SinkHelper eventSink = new IRetractableDetectorEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink with the COM source and returns the cookie that
                // identifies this subscription; if it throws, finally still releases the lock and
                // the sink never reaches the list.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only this one delegate field is set, so this sink forwards just the state-change
                // callback and its null checks make it ignore the other three.
                eventSink.m_OnStateChangedDelegate = handler;
                // The list is what remove_ and Dispose search to find the cookies they unadvise.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one subscription for the handler; a handler that was never added, or a null
        /// handler, finds no match and leaves all state unchanged.
        /// </summary>
        public void remove_OnStateChanged(IRetractableDetectorEvents_OnStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add_ and after the last sink is removed or
                // Dispose runs, so there is nothing to unsubscribe.
                if (m_aEventSinkHelpers == null)
                    return;
                // count is read before any removal; the loop breaks right after the single
                // RemoveAt, so the shorter list is never indexed past its end.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IRetractableDetectorEvents_SinkHelper helper = (IRetractableDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate Equals compares target and method, so a separately created delegate
                    // to the same method matches; sinks made for the other three events have a
                    // null field here and are skipped.
                    if (helper.m_OnStateChangedDelegate != null && helper.m_OnStateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise uses the cookie stored when this sink was advised, ending only
                        // this sink's subscription.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count still holds the size before removal, so 1 means the list is now
                        // empty: with one subscribed handler, count is 1, the connection point is
                        // released, and both fields are nulled so the next add_ calls Init again;
                        // with count 3 the list drops to two and the connection point stays.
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
        /// Same steps as add_OnStateChanged, with the handler stored in the insert-allowed field of
        /// a new sink.
        /// </summary>
        public void add_OnInsertAllowedChanged(IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IRetractableDetectorEvents_SinkHelper eventSink = new IRetractableDetectorEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnInsertAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release logic as remove_OnStateChanged, comparing only the
        /// insert-allowed field.
        /// </summary>
        public void remove_OnInsertAllowedChanged(IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IRetractableDetectorEvents_SinkHelper helper = (IRetractableDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnInsertAllowedChangedDelegate != null && helper.m_OnInsertAllowedChangedDelegate.Equals(handler))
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
        /// Same steps as add_OnStateChanged, with the handler stored in the retract-allowed field.
        /// </summary>
        public void add_OnRetractAllowedChanged(IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IRetractableDetectorEvents_SinkHelper eventSink = new IRetractableDetectorEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnRetractAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares only the retract-allowed field, so sinks made by the other add_ methods are
        /// never removed here.
        /// </summary>
        public void remove_OnRetractAllowedChanged(IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IRetractableDetectorEvents_SinkHelper helper = (IRetractableDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnRetractAllowedChangedDelegate != null && helper.m_OnRetractAllowedChangedDelegate.Equals(handler))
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
        /// Same steps as add_OnStateChanged, with the handler stored in the connected-changed
        /// field.
        /// </summary>
        public void add_OnConnectedChanged(IRetractableDetectorEvents_OnConnectedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IRetractableDetectorEvents_SinkHelper eventSink = new IRetractableDetectorEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnConnectedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as the other remove_ methods; the connection point is released only when
        /// this removal empties the list shared by all four events.
        /// </summary>
        public void remove_OnConnectedChanged(IRetractableDetectorEvents_OnConnectedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    IRetractableDetectorEvents_SinkHelper helper = (IRetractableDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnConnectedChangedDelegate != null && helper.m_OnConnectedChangedDelegate.Equals(handler))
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
        /// The COM object passed to the constructor, kept so Init can ask it for the connection
        /// point each time one is needed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, one per add_ call across all four events; it is null exactly
        /// when m_ConnectionPoint is null.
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
                0x96, 0x1f, 0xc9, 0xd1, 
                0xdb, 0xe6, 0x1f, 0x46, 
                0x89, 0x71, 0x22, 0xdb, 
                0xe7, 0x4f, 0x5e, 0x25
             });
            // The container returns the connection point serving that interface; if the call
            // throws, the exception leaves the calling add_ before any sink is advised and
            // m_ConnectionPoint stays null.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Same monitor as the add_ and remove_ methods.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Every remaining sink is unadvised by its cookie before the connection point
                    // is released; a second Dispose finds a null connection point and only
                    // suppresses finalization.
                    foreach (IRetractableDetectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        public IRetractableDetectorEvents_EventProvider(object pUnkCP)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnkCP;
        }
    }
}
