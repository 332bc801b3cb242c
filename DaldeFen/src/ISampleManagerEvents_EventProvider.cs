/*
 * Turns subscriptions to the sample manager events into connection-point registrations on a COM
 * object. Each add_ method creates one ISampleManagerEvents_SinkHelper, registers it with Advise,
 * stores the returned cookie and the handler in it, and keeps it in a list. Each remove_ method
 * finds the first helper holding an equal handler for that event, unregisters it with Unadvise
 * and, when it was the last helper of any kind, releases the connection point so the next add_
 * looks it up again through Init. Dispose unregisters every remaining helper at once. All of these
 * take the lock on the provider instance, so m_ConnectionPoint and m_aEventSinkHelpers change one
 * call at a time.
 */
namespace DaldeFen
{
    using System; 
    using System.Runtime.InteropServices; 
    using System.Collections; 
    using RenleFen; 

    sealed internal partial class ISampleManagerEvents_EventProvider: ISampleManagerEvents_Event, IDisposable
    {

        /// <summary>
        /// Holds the object given to the constructor without keeping it alive; Init reads Target
        /// only when a subscription arrives while no connection point is held.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer; 
        /// <summary>
        /// One sink helper per active subscription, for all events together, in the order added;
        /// null before the first Init and again after the last helper is removed or after Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers; 
        /// <summary>
        /// Set by Init and cleared together with the helper list; the add_ methods treat null here
        /// as the signal to run Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint; 

        /// <summary>
        /// Looks up the connection point for the event interface on the container and starts an
        /// empty helper list; callers run it under the provider's lock and only when
        /// m_ConnectionPoint is null.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null; 
            // The interface ID passed to FindConnectionPoint is built from a fixed 16-byte array.
            Guid tmpGuid = new Guid(new byte[] {5,231,9,179,67,53,106,76,187,88,51,251,77,163,49,30});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGuid, out connectionPoint);
            // Stored so every later Advise and Unadvise on this provider goes through the same
            // connection point until it is released.
            m_ConnectionPoint = connectionPoint;
            // A new list is created each time Init runs, so helpers from before a full release are
            // never mixed with new ones.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes EventHandler by registering a sink helper of its own; adding the same handler
        /// twice yields two helpers and two cookies, so it is called twice per event and needs two
        /// removals.
        /// </summary>
        public void add_OnDockCassetteStateChanged (ISampleManagerEvents_OnDockCassetteStateChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                // Same monitor as every other add_ and remove_ method and Dispose, so Init, Advise
                // and the list update cannot interleave with another subscription change on this
                // provider.
                System.Threading.Monitor.Enter(this);
                // True for the first subscription, and for the first one after the last helper was
                // removed or Dispose ran.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                // Advise registers the helper with the event source and returns its cookie; if it
                // throws, the helper is never added to the list and the finally block still
                // releases the lock.
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                // Only this event's delegate is set, so the helper forwards only this event; its
                // other delegate fields keep the values its constructor gave them.
                EventSinkHelper.m_OnDockCassetteStateChangedDelegate = EventHandler;
                // Listing the helper is what lets the remove_ methods and Dispose find its cookie
                // later.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose delegate for this event equals EventHandler; a
        /// handler that was never added, or a call before any subscription, changes nothing.
        /// </summary>
        public void remove_OnDockCassetteStateChanged (ISampleManagerEvents_OnDockCassetteStateChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                // Null before the first subscription and after a full release, in which case there
                // is nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is the count of all helpers before removal; the loop breaks right after
                    // RemoveAt, so the shifted indices are never read.
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        // Delegate Equals compares target and method, so a handler created again
                        // from the same method and object still matches; the null check skips
                        // helpers made for other events.
                        if ((EventSinkHelper.m_OnDockCassetteStateChangedDelegate != null) && (EventSinkHelper.m_OnDockCassetteStateChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The helper leaves the list first, then its registration is undone
                            // with the cookie saved at add time.
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            // cnt counts helpers for every event, so the release happens only when
                            // no subscription of any kind remains. Example: with handlers A and B
                            // added, removing A sees cnt 2 and keeps the connection point;
                            // removing B then sees cnt 1, releases it and nulls both fields, so
                            // the next add_ runs Init again.
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Same steps as add_OnDockCassetteStateChanged, with the handler stored in the undock
        /// delegate field.
        /// </summary>
        public void add_OnUndockCassetteStateChanged (ISampleManagerEvents_OnUndockCassetteStateChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_OnUndockCassetteStateChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_OnDockCassetteStateChanged, matching on the
        /// undock delegate field.
        /// </summary>
        public void remove_OnUndockCassetteStateChanged (ISampleManagerEvents_OnUndockCassetteStateChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_OnUndockCassetteStateChangedDelegate != null) && (EventSinkHelper.m_OnUndockCassetteStateChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            // The last helper of any event, not just of this one, triggers the
                            // release.
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Registers one helper for the cassette-in-docker event; each call makes its own Advise.
        /// </summary>
        public void add_OnCassetteInDockerChanged (ISampleManagerEvents_OnCassetteInDockerChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_OnCassetteInDockerChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the cassette-in-docker delegate; only the first equal handler is removed per
        /// call.
        /// </summary>
        public void remove_OnCassetteInDockerChanged (ISampleManagerEvents_OnCassetteInDockerChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_OnCassetteInDockerChangedDelegate != null) && (EventSinkHelper.m_OnCassetteInDockerChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Same lazy Init and Advise sequence, storing the handler in the progress-details delegate
        /// field.
        /// </summary>
        public void add_OnProgressDetailsChanged (ISampleManagerEvents_OnProgressDetailsChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_OnProgressDetailsChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the progress-details delegate; helpers for other events are skipped by the
        /// null check.
        /// </summary>
        public void remove_OnProgressDetailsChanged (ISampleManagerEvents_OnProgressDetailsChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_OnProgressDetailsChangedDelegate != null) && (EventSinkHelper.m_OnProgressDetailsChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Registers one helper for the progress event with its own cookie.
        /// </summary>
        public void add_OnProgressChanged (ISampleManagerEvents_OnProgressChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_OnProgressChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the progress delegate and releases the connection point when it was the only
        /// helper left.
        /// </summary>
        public void remove_OnProgressChanged (ISampleManagerEvents_OnProgressChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_OnProgressChangedDelegate != null) && (EventSinkHelper.m_OnProgressChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Same add sequence for the autoloader state event.
        /// </summary>
        public void add_OnAutoloaderStateChanged (ISampleManagerEvents_OnAutoloaderStateChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_OnAutoloaderStateChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the autoloader state delegate; an unmatched handler leaves the list and
        /// connection untouched.
        /// </summary>
        public void remove_OnAutoloaderStateChanged (ISampleManagerEvents_OnAutoloaderStateChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_OnAutoloaderStateChangedDelegate != null) && (EventSinkHelper.m_OnAutoloaderStateChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Same add sequence, storing the handler in the leave-cartridge delegate field.
        /// </summary>
        public void add_LeaveCartridgeOnStageChanged (ISampleManagerEvents_LeaveCartridgeOnStageChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_LeaveCartridgeOnStageChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the leave-cartridge delegate field.
        /// </summary>
        public void remove_LeaveCartridgeOnStageChanged (ISampleManagerEvents_LeaveCartridgeOnStageChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_LeaveCartridgeOnStageChangedDelegate != null) && (EventSinkHelper.m_LeaveCartridgeOnStageChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Same add sequence for the last-cassette-load event.
        /// </summary>
        public void add_onLastCassetteLoadChanged (ISampleManagerEvents_onLastCassetteLoadChangedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_onLastCassetteLoadChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the last-cassette-load delegate field.
        /// </summary>
        public void remove_onLastCassetteLoadChanged (ISampleManagerEvents_onLastCassetteLoadChangedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_onLastCassetteLoadChangedDelegate != null) && (EventSinkHelper.m_onLastCassetteLoadChangedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Same add sequence for the finished-action event.
        /// </summary>
        public void add_onAsyActionFinished (ISampleManagerEvents_onAsyActionFinishedEventHandler EventHandler)
        {
            ISampleManagerEvents_SinkHelper EventSinkHelper; 
            int cookie; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new ISampleManagerEvents_SinkHelper();
                cookie = 0; 
                m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                EventSinkHelper.m_dwCookie = cookie;
                EventSinkHelper.m_onAsyActionFinishedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the finished-action delegate field, with the same removal and release order
        /// as the other remove_ methods.
        /// </summary>
        public void remove_onAsyActionFinished (ISampleManagerEvents_onAsyActionFinishedEventHandler EventHandler)
        {
            int i; 
            int cnt; 
            ISampleManagerEvents_SinkHelper EventSinkHelper; 

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        EventSinkHelper = ((ISampleManagerEvents_SinkHelper)m_aEventSinkHelpers[i]);
                        if ((EventSinkHelper.m_onAsyActionFinishedDelegate != null) && (EventSinkHelper.m_onAsyActionFinishedDelegate.Equals(EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);  
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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
        /// Only stores the container; no connection point is looked up until the first add_ call.
        /// The argument is cast to IConnectionPointContainer here, so an object without that
        /// interface fails at construction with an invalid cast.
        /// </summary>
        public ISampleManagerEvents_EventProvider (object ConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }

        /// <summary>
        /// Unregisters every remaining helper, whatever event it serves, and releases the
        /// connection point; calling it again, or on a provider with no subscriptions, finds
        /// m_ConnectionPoint null and does nothing inside the lock.
        /// </summary>
        public void Dispose()
        {
            // lock(this) takes the same monitor that the add_ and remove_ methods enter
            // explicitly.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each helper holds the cookie from its own Advise, so every registration is
                    // undone one by one before the release.
                    foreach (ISampleManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, a later add_ call runs Init again through the weak
                    // reference.
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock on every path, telling the garbage collector not to run a
            // finalizer for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
