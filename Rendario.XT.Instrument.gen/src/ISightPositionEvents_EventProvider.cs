/*
 * Defines a COM sink for ISightPositionEvents and the provider that ties .NET handlers for its
 * three callbacks to the server's connection point. The sink helper implements the events
 * interface and forwards each callback to the matching delegate field when that field is set. The
 * provider creates one helper per add_ call, finds the connection point through Init on the first
 * subscription, advises the helper and keeps its cookie in a shared list. A remove_ call unadvises
 * the first helper with an equal delegate and releases the connection point once the list is
 * empty; Dispose unadvises all helpers left, and every change locks the provider instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime;


    /// <summary>
    /// FHidden hides the class in an exported type library, and ClassInterfaceType.None generates
    /// no class interface, so COM reaches the object through the events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISightPositionEvents_SinkHelper : ISightPositionEvents
    {
        /// <summary>
        /// The provider sets exactly one of these three delegates per helper, so each helper
        /// answers only the event it was created for.
        /// </summary>
        public ISightPositionEvents_OnSightPositionStateChangedEventHandler m_OnSightPositionStateChangedDelegate;
        public ISightPositionEvents_OnSightPositionControllableChangedEventHandler m_OnSightPositionControllableChangedDelegate;
        public ISightPositionEvents_OnSightPositionPositionChangedEventHandler m_OnSightPositionPositionChangedDelegate;
        /// <summary>
        /// Stores the cookie Advise returned; the provider hands it to Unadvise when the helper is
        /// removed or disposed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Invoked by the COM server; returns without effect when this helper was created for a
        /// different event.
        /// </summary>
        public void OnSightPositionStateChanged(enSightPositionState newVal)
        {
            if ((m_OnSightPositionStateChangedDelegate != null))
            {
                m_OnSightPositionStateChangedDelegate(newVal);
            }
        }

        /// <summary>
        /// The controllable flag arrives as an int and is passed on unchanged.
        /// </summary>
        public void OnSightPositionControllableChanged(int newVal)
        {
            if ((m_OnSightPositionControllableChangedDelegate != null))
            {
                m_OnSightPositionControllableChangedDelegate(newVal);
            }
        }

        /// <summary>
        /// Forwards the new enSightPosition value only when a handler is attached.
        /// </summary>
        public void OnSightPositionPositionChanged(enSightPosition newVal)
        {
            if ((m_OnSightPositionPositionChangedDelegate != null))
            {
                m_OnSightPositionPositionChangedDelegate(newVal);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; the provider fills the cookie
        /// and one delegate after Advise succeeds.
        /// </summary>
        internal ISightPositionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnSightPositionStateChangedDelegate = null;
            m_OnSightPositionControllableChangedDelegate = null;
            m_OnSightPositionPositionChangedDelegate = null;
        }
    }

    /// <summary>
    /// Client wrapper for binding to COM server.
    /// </summary>
    internal sealed class ISightPositionEvents_EventProvider : ISightPositionEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept so Init can look the connection point up again
        /// after a release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per add_ call across all three events; null before the first add_ and after
        /// the last remove_ or Dispose, always in step with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no active subscription and makes the next add_ call run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point with the fixed interface GUID and starts an
        /// empty helper list; runs only under the lock while m_ConnectionPoint is null, so a list
        /// holding advised helpers is never replaced.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp_guid = new System.Guid(new byte[16] { 163, 178, 57, 31, 19, 134, 108, 69, 157, 173, 218, 48, 210, 76, 162, 66 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler eventHandler)
        {
            // Same lock on this instance as the remove_ methods and Dispose, so concurrent
            // subscribes and unsubscribes on one provider are serialized.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ISightPositionEvents_SinkHelper tmp_sinkHelper = new ISightPositionEvents_SinkHelper();
                int tmp_cookie = 0;
                // Advise returns the cookie needed for Unadvise; if it throws, the list is left
                // unchanged.
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                // Only the OnSightPositionStateChanged delegate is set, so this helper ignores the
                // other two callbacks.
                tmp_sinkHelper.m_OnSightPositionStateChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so removing an unknown handler or
                // removing after Dispose does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    // Stops at the first helper with an equal delegate; a handler added twice
                    // needs two remove_ calls to drop both subscriptions.
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        ISightPositionEvents_SinkHelper tmp_sinkHelper = ((ISightPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnSightPositionStateChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnSightPositionStateChangedDelegate.Equals(eventHandler))
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            // tmp_count is the size before RemoveAt and counts helpers of all
                            // three events. With 2 helpers, one state handler and one position
                            // handler, removing the state handler leaves 1 and keeps the
                            // connection; with 1 helper the list is empty now and the connection
                            // point is released below.
                            if ((tmp_count > 1))
                            {
                                break;
                            }
                            // Releases the runtime's reference to the connection point; nulling
                            // both fields makes the next add_ run Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            // Breaking right after RemoveAt also keeps the loop from indexing past
                            // the shortened list.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnSightPositionStateChanged, with only the
        /// OnSightPositionControllableChanged delegate set on the new helper.
        /// </summary>
        public void add_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ISightPositionEvents_SinkHelper tmp_sinkHelper = new ISightPositionEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_OnSightPositionControllableChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same matching and release rules as remove_OnSightPositionStateChanged, comparing only
        /// the OnSightPositionControllableChanged delegate.
        /// </summary>
        public void remove_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        ISightPositionEvents_SinkHelper tmp_sinkHelper = ((ISightPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnSightPositionControllableChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnSightPositionControllableChangedDelegate.Equals(eventHandler))
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if ((tmp_count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnSightPositionStateChanged, with only the
        /// OnSightPositionPositionChanged delegate set on the new helper.
        /// </summary>
        public void add_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ISightPositionEvents_SinkHelper tmp_sinkHelper = new ISightPositionEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_OnSightPositionPositionChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same matching and release rules as remove_OnSightPositionStateChanged, comparing only
        /// the OnSightPositionPositionChanged delegate.
        /// </summary>
        public void remove_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        ISightPositionEvents_SinkHelper tmp_sinkHelper = ((ISightPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnSightPositionPositionChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnSightPositionPositionChangedDelegate.Equals(eventHandler))
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if ((tmp_count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// pServer must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException; nothing is subscribed until the first add_ call.
        /// </summary>
        public ISightPositionEvents_EventProvider(object pServer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pServer));
        }

        public void Dispose()
        {
            // Uses the same monitor as the add_ and remove_ methods.
            lock (this)
            {
                // With no active connection a second Dispose, or one with no handlers, only
                // suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises every cookie still in the list before the connection point is
                    // released.
                    foreach (ISightPositionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // An add_ call after Dispose still works, since the container is kept and Init
                    // runs again.
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

}
