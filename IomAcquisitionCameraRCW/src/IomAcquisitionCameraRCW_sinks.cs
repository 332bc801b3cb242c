/*
 * Bridges COM connection-point events raised by camera task objects to .NET delegates, for four
 * event interfaces. For each interface, a sink helper implements the COM callback interface and
 * forwards each callback to the one delegate it holds. A matching event provider offers add_ and
 * remove_ accessors: each add creates a new sink, registers it on the container's connection point
 * with Advise and keeps the returned cookie, and each remove unadvises the first matching sink.
 * The connection point is looked up lazily on the first add, released when the last sink is
 * removed (the next add looks it up again), and Dispose unadvises every remaining sink; all
 * provider state is touched only under lock(this). Missing-XML-comment warning 1591 is switched
 * off for the whole file.
 */
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW
{
    /// <summary>
    /// COM calls into an instance of this class through the ICameraTaskEvents interface it
    /// implements. ClassInterfaceType.None means no class interface is exposed, so COM sees only
    /// that event interface, and FHidden marks the type as hidden in type library browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICameraTaskEvents_SinkHelper : global::IomAcquisitionCameraRCW.ICameraTaskEvents
    {
        /// <summary>
        /// Set only by add_OnStateChanged, on a helper created for that single subscription, so in
        /// practice at most one delegate field of a helper is non-null. remove_OnStateChanged finds
        /// its helper by comparing this field with the delegate being removed.
        /// </summary>
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper; it is the only handle that
        /// Unadvise accepts, in remove_ and in Dispose.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Invoked by the COM event source for every state change. A helper that was created for
        /// OnError has a null delegate here, so the call is silently ignored for that helper.
        /// </summary>
        public void OnStateChanged(global::IomAcquisitionCoreRCW.TaskState state) 
        {
            if ((this.m_OnStateChangedDelegate != null)) 
            {
                this.m_OnStateChangedDelegate(state);
                return;
            }
        }
        /// <summary>
        /// Same forwarding rule as OnStateChanged: it reaches the caller's handler only on a helper
        /// created by add_OnError.
        /// </summary>
        public void OnError() 
        {
            if ((this.m_OnErrorDelegate != null)) 
            {
                this.m_OnErrorDelegate();
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly, in practice the provider's add_ accessors,
        /// creates helpers; the cookie and delegates stay empty until add_ fills them in after
        /// Advise.
        /// </summary>
        internal ICameraTaskEvents_SinkHelper() 
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnErrorDelegate = null;
        }
    }
    
    internal sealed partial class ICameraTaskEvents_EventProvider : global::IomAcquisitionCameraRCW.ICameraTaskEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak reference (trackResurrection false) to the COM object passed to the constructor, so
        /// the provider does not by itself keep that object alive; Init reads Target each time it
        /// needs the container.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One entry per live subscription, of any event kind. It is null before the first add and
        /// again after the last removal or Dispose, and it is created and cleared together with
        /// m_ConnectionPoint.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value doubles as the "not connected" flag: add_ calls Init when it sees null, and
        /// Dispose skips unadvising when it sees null.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for this event interface on the container and starts a
        /// fresh sink list. It runs only from the add_ accessors, inside their lock, whenever
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init() 
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id of the outgoing event interface, built from its 16 raw bytes;
            // FindConnectionPoint takes it by ref.
            global::System.Guid g = new global::System.Guid(new byte[] { 19, 138, 7, 95, 203, 88, 169, 74, 189, 146, 152, 127, 50, 189, 147, 22 });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            // A new empty list replaces any previous one, which is harmless because Init runs only
            // while the connection point is null and the list has already been discarded.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Event add accessor: every call, including a repeated subscription of the same delegate,
        /// makes its own sink and its own Advise connection, so one COM event reaches that delegate
        /// once per subscription.
        /// </summary>
        public void add_OnStateChanged(global::IomAcquisitionCameraRCW.ICameraTaskEvents_OnStateChangedEventHandler value) 
        {
            // The lock serialises Init, Advise and list updates against concurrent add_, remove_
            // and Dispose calls on the same provider.
            lock (this) 
            {
                // True on the first subscription and again after the last removal released the
                // connection point, so the lookup is repeated after an empty period.
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper();
                int cookie = 0;
                // Registers the sink with the COM source. If Advise throws, the sink is never
                // stored in the list, so no cookie exists that remove_ or Dispose would later pass
                // to Unadvise.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only this one delegate field is set; the other stays null so this helper ignores
                // the other callbacks.
                eventSink.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Event remove accessor: detaches the first sink whose OnStateChanged delegate equals
        /// value. When nothing matches or nothing was subscribed, it does nothing.
        /// </summary>
        public void remove_OnStateChanged(global::IomAcquisitionCameraRCW.ICameraTaskEvents_OnStateChangedEventHandler value) 
        {
            lock (this) 
            {
                // The list is null before any add and after the last removal or Dispose, which
                // makes removal a no-op in those states.
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    // count is read once, before any change, and is reused below to decide whether
                    // this removal empties the list.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers for other event kinds have a null delegate here and are skipped.
                        // Delegate Equals matches on target and method, so a newly created
                        // delegate for the same method on the same object still finds the entry.
                        if (((helper.m_OnStateChangedDelegate != null) 
                                    && helper.m_OnStateChangedDelegate.Equals(value))) 
                        {
                            // The entry leaves the list before Unadvise is called, then the sink's
                            // cookie is handed back to the connection point so the source stops
                            // calling it.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so count <= 1 means the list is
                            // now empty. For example, with one OnStateChanged and one OnError
                            // sink, count is 2 and the connection point is kept; removing the
                            // remaining sink later sees count 1 and releases it.
                            if ((count <= 1)) 
                            {
                                // Drops this wrapper's reference to the COM connection point.
                                // Nulling both fields afterwards makes the next add_ run Init
                                // again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so a delegate added twice must be
                            // removed twice. Stopping also avoids reading past the shrunk list
                            // with the stale count.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as add_OnStateChanged, but only m_OnErrorDelegate is filled in on the new
        /// sink.
        /// </summary>
        public void add_OnError(global::IomAcquisitionCameraRCW.ICameraTaskEvents_OnErrorEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Mirror of remove_OnStateChanged, matching on m_OnErrorDelegate. The empty-list check
        /// uses the shared list, so the connection point is released only when no subscription of
        /// either kind remains.
        /// </summary>
        public void remove_OnError(global::IomAcquisitionCameraRCW.ICameraTaskEvents_OnErrorEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnErrorDelegate != null) 
                                    && helper.m_OnErrorDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The cast throws if container does not expose IConnectionPointContainer. No connection is
        /// made here: the first add_ performs the lookup.
        /// </summary>
        public ICameraTaskEvents_EventProvider(object container) 
        {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        /// <summary>
        /// Unadvises every sink still registered, releases the connection point and empties the
        /// state. A second call, or a call on a provider that never had a subscriber, finds
        /// m_ConnectionPoint null and only suppresses finalisation.
        /// </summary>
        public void Dispose() 
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Every remaining cookie is returned, whatever event kind its helper was
                    // created for.
                    foreach (global::IomAcquisitionCameraRCW.ICameraTaskEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // After this the provider is back in its initial state, and a later add_ would
                    // look up the connection point again through the weak reference.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock and on every path, as the IDisposable pattern expects.
            global::System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the ICameraTaskEvents2 interface, with the same COM visibility attributes and
    /// forwarding rule as the first sink helper.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICameraTaskEvents2_SinkHelper : global::IomAcquisitionCameraRCW.ICameraTaskEvents2
    {
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents2_OnStoppedEventHandler m_OnStoppedDelegate;
        /// <summary>
        /// Filled only by add_OnFailed; remove_OnFailed matches helpers on this field.
        /// </summary>
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents2_OnFailedEventHandler m_OnFailedDelegate;
        /// <summary>
        /// Cookie from Advise, needed by Unadvise in remove_ and Dispose.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the stop notification only when this helper was created by add_OnStopped;
        /// otherwise the call does nothing.
        /// </summary>
        public void OnStopped() 
        {
            if ((this.m_OnStoppedDelegate != null)) 
            {
                this.m_OnStoppedDelegate();
                return;
            }
        }
        /// <summary>
        /// Passes the error code and message from the COM source through unchanged. A helper
        /// subscribed for OnStopped ignores this call.
        /// </summary>
        public void OnFailed(int errorCode, string message) 
        {
            if ((this.m_OnFailedDelegate != null)) 
            {
                this.m_OnFailedDelegate(errorCode, message);
                return;
            }
        }
        /// <summary>
        /// Starts with no cookie and no delegates; the provider's add_ accessors set them after
        /// Advise succeeds.
        /// </summary>
        internal ICameraTaskEvents2_SinkHelper() 
        {
            this.m_dwCookie = 0;
            this.m_OnStoppedDelegate = null;
            this.m_OnFailedDelegate = null;
        }
    }
    
    internal sealed partial class ICameraTaskEvents2_EventProvider : global::IomAcquisitionCameraRCW.ICameraTaskEvents2_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak reference to the container, as in the first provider; Init dereferences it on each
        /// lookup.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by the OnStopped and OnFailed subscriptions; it is null when nothing is
        /// connected.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Lazy connection-point lookup for ICameraTaskEvents2, called under the lock from either
        /// add_ accessor while m_ConnectionPoint is null.
        /// </summary>
        private void Init() 
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id of ICameraTaskEvents2's outgoing interface, given as 16 raw bytes.
            global::System.Guid g = new global::System.Guid(new byte[] { 249, 68, 222, 227, 249, 125, 45, 75, 155, 192, 83, 132, 86, 73, 212, 94 });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Adds one sink per call, even for a delegate that is already subscribed, and sets only
        /// its m_OnStoppedDelegate.
        /// </summary>
        public void add_OnStopped(global::IomAcquisitionCameraRCW.ICameraTaskEvents2_OnStoppedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStoppedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Removes the first sink whose OnStopped delegate equals value, unadvises its cookie, and
        /// releases the connection point when this was the last sink of any kind.
        /// </summary>
        public void remove_OnStopped(global::IomAcquisitionCameraRCW.ICameraTaskEvents2_OnStoppedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // OnFailed sinks carry a null m_OnStoppedDelegate and never match here.
                        if (((helper.m_OnStoppedDelegate != null) 
                                    && helper.m_OnStoppedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was taken before RemoveAt, so 1 means the list just became
                            // empty.
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same as add_OnStopped except that the new sink carries m_OnFailedDelegate.
        /// </summary>
        public void add_OnFailed(global::IomAcquisitionCameraRCW.ICameraTaskEvents2_OnFailedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFailedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Mirror of remove_OnStopped for OnFailed delegates; the lookup and teardown rules are
        /// identical.
        /// </summary>
        public void remove_OnFailed(global::IomAcquisitionCameraRCW.ICameraTaskEvents2_OnFailedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnFailedDelegate != null) 
                                    && helper.m_OnFailedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only stores a weak reference to the container; the connection is made by the first add_.
        /// </summary>
        public ICameraTaskEvents2_EventProvider(object container) 
        {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        /// <summary>
        /// Unadvises all remaining OnStopped and OnFailed sinks and releases the connection point;
        /// repeated calls do nothing further.
        /// </summary>
        public void Dispose() 
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is non-null here because it is always created and cleared together
                    // with m_ConnectionPoint.
                    foreach (global::IomAcquisitionCameraRCW.ICameraTaskEvents2_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            global::System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for ICameraTaskEvents3, which adds an exposure-finished callback to the stop and
    /// failure callbacks.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICameraTaskEvents3_SinkHelper : global::IomAcquisitionCameraRCW.ICameraTaskEvents3
    {
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnStoppedEventHandler m_OnStoppedDelegate;
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnFailedEventHandler m_OnFailedDelegate;
        /// <summary>
        /// Set only by add_OnExposureFinished and matched only by remove_OnExposureFinished.
        /// </summary>
        public global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnExposureFinishedEventHandler m_OnExposureFinishedDelegate;
        /// <summary>
        /// Advise cookie; the only value Unadvise uses for this helper.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Reaches a handler only on a helper created by add_OnStopped.
        /// </summary>
        public void OnStopped() 
        {
            if ((this.m_OnStoppedDelegate != null)) 
            {
                this.m_OnStoppedDelegate();
                return;
            }
        }
        /// <summary>
        /// Forwards the code and message unchanged, and only on helpers subscribed for OnFailed.
        /// </summary>
        public void OnFailed(int errorCode, string message) 
        {
            if ((this.m_OnFailedDelegate != null)) 
            {
                this.m_OnFailedDelegate(errorCode, message);
                return;
            }
        }
        /// <summary>
        /// Forwards the exposure-finished notification when a delegate is present; sinks for the
        /// other two events ignore it.
        /// </summary>
        public void OnExposureFinished() 
        {
            if ((this.m_OnExposureFinishedDelegate != null)) 
            {
                this.m_OnExposureFinishedDelegate();
                return;
            }
        }
        /// <summary>
        /// All three delegate fields start null; add_ fills exactly one of them.
        /// </summary>
        internal ICameraTaskEvents3_SinkHelper() 
        {
            this.m_dwCookie = 0;
            this.m_OnStoppedDelegate = null;
            this.m_OnFailedDelegate = null;
            this.m_OnExposureFinishedDelegate = null;
        }
    }
    
    internal sealed partial class ICameraTaskEvents3_EventProvider : global::IomAcquisitionCameraRCW.ICameraTaskEvents3_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak reference to the container, as in the other providers.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One entry per subscription across all three events; null whenever no connection is held.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the ICameraTaskEvents3 connection point and starts a new sink list; it runs
        /// from any of the three add_ accessors while m_ConnectionPoint is null.
        /// </summary>
        private void Init() 
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id of ICameraTaskEvents3's outgoing interface, as raw bytes.
            global::System.Guid g = new global::System.Guid(new byte[] { 48, 51, 8, 253, 158, 153, 145, 75, 168, 198, 248, 249, 14, 249, 185, 190 });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Creates and advises a new sink for this delegate; duplicates get separate sinks and
        /// cookies.
        /// </summary>
        public void add_OnStopped(global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnStoppedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStoppedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Unadvises the first sink whose OnStopped delegate equals value; sinks for the other two
        /// events are left in place and keep the connection alive.
        /// </summary>
        public void remove_OnStopped(global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnStoppedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A null delegate here marks a sink that belongs to another event and is
                        // skipped.
                        if (((helper.m_OnStoppedDelegate != null) 
                                    && helper.m_OnStoppedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with three sinks (one per event), removing one sees count 3
                            // and keeps the connection; only the removal that sees count 1
                            // releases it.
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only one subscription is removed per call, and the loop must not
                            // continue once the list has shifted.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as add_OnStopped, storing the delegate in m_OnFailedDelegate.
        /// </summary>
        public void add_OnFailed(global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnFailedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFailedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Mirror of remove_OnStopped, matching on m_OnFailedDelegate.
        /// </summary>
        public void remove_OnFailed(global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnFailedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnFailedDelegate != null) 
                                    && helper.m_OnFailedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as the other add_ accessors, storing the delegate in
        /// m_OnExposureFinishedDelegate.
        /// </summary>
        public void add_OnExposureFinished(global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnExposureFinishedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnExposureFinishedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Removes one OnExposureFinished subscription, using the same teardown rule as the other
        /// remove_ accessors.
        /// </summary>
        public void remove_OnExposureFinished(global::IomAcquisitionCameraRCW.ICameraTaskEvents3_OnExposureFinishedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate Equals compares target and method, so an equivalent delegate
                        // instance matches the stored one.
                        if (((helper.m_OnExposureFinishedDelegate != null) 
                                    && helper.m_OnExposureFinishedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Releasing here resets the provider, so a later add_ of any event
                            // looks up the connection point again.
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The cast requires IConnectionPointContainer; nothing is advised until a handler is
        /// added.
        /// </summary>
        public ICameraTaskEvents3_EventProvider(object container) 
        {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        /// <summary>
        /// Unadvises every remaining sink of all three events and releases the connection point
        /// once; later calls only suppress finalisation.
        /// </summary>
        public void Dispose() 
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Each helper holds its own cookie, so each subscription is removed
                    // individually from the COM source.
                    foreach (global::IomAcquisitionCameraRCW.ICameraTaskEvents3_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            global::System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for ICameraAcquisitionAndPreviewTaskEvents, combining the general state and error
    /// callbacks with an acquisition-and-preview state callback.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICameraAcquisitionAndPreviewTaskEvents_SinkHelper : global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents
    {
        public global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Set only by add_OnCameraAcquisitionAndPreviewStateChanged; it receives the
        /// CameraAcquisitionAndPreviewTaskState values, not the TaskState values.
        /// </summary>
        public global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler m_OnCameraAcquisitionAndPreviewStateChangedDelegate;
        /// <summary>
        /// Cookie from Advise, used by Unadvise in remove_ and Dispose.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards TaskState changes only on helpers created by add_OnStateChanged.
        /// </summary>
        public void OnStateChanged(global::IomAcquisitionCoreRCW.TaskState state) 
        {
            if ((this.m_OnStateChangedDelegate != null)) 
            {
                this.m_OnStateChangedDelegate(state);
                return;
            }
        }
        /// <summary>
        /// Reaches a handler only on a helper created by add_OnError; the callback carries no
        /// arguments.
        /// </summary>
        public void OnError() 
        {
            if ((this.m_OnErrorDelegate != null)) 
            {
                this.m_OnErrorDelegate();
                return;
            }
        }
        /// <summary>
        /// Separate from OnStateChanged: each of the two state callbacks has its own delegate, so
        /// subscribing to one does not deliver the other.
        /// </summary>
        public void OnCameraAcquisitionAndPreviewStateChanged(global::IomAcquisitionCameraRCW.CameraAcquisitionAndPreviewTaskState state) 
        {
            if ((this.m_OnCameraAcquisitionAndPreviewStateChangedDelegate != null)) 
            {
                this.m_OnCameraAcquisitionAndPreviewStateChangedDelegate(state);
                return;
            }
        }
        /// <summary>
        /// Cookie and all three delegates start empty until add_ sets them.
        /// </summary>
        internal ICameraAcquisitionAndPreviewTaskEvents_SinkHelper() 
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m_OnCameraAcquisitionAndPreviewStateChangedDelegate = null;
        }
    }
    
    internal sealed partial class ICameraAcquisitionAndPreviewTaskEvents_EventProvider : global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak reference to the container, read by Init on each lookup.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by subscriptions of all three events; it is created and cleared together with
        /// m_ConnectionPoint.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Lazy lookup of this interface's connection point, run under the lock whenever
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init() 
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id of ICameraAcquisitionAndPreviewTaskEvents' outgoing interface, in raw
            // byte form.
            global::System.Guid g = new global::System.Guid(new byte[] { 173, 114, 24, 140, 141, 58, 44, 78, 190, 60, 115, 154, 56, 92, 61, 34 });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// One new sink and Advise call per subscription, with only m_OnStateChangedDelegate set.
        /// </summary>
        public void add_OnStateChanged(global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Removes the first matching OnStateChanged subscription and releases the connection point
        /// if it was the last sink of any kind.
        /// </summary>
        public void remove_OnStateChanged(global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnStateChangedDelegate != null) 
                                    && helper.m_OnStateChangedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow, storing the delegate in m_OnErrorDelegate.
        /// </summary>
        public void add_OnError(global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Mirror of remove_OnStateChanged for OnError delegates.
        /// </summary>
        public void remove_OnError(global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnErrorDelegate != null) 
                                    && helper.m_OnErrorDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow, storing the delegate in m_OnCameraAcquisitionAndPreviewStateChangedDelegate.
        /// </summary>
        public void add_OnCameraAcquisitionAndPreviewStateChanged(global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper eventSink = new global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnCameraAcquisitionAndPreviewStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
        }
        /// <summary>
        /// Removes one acquisition-and-preview state subscription, using the same matching and
        /// teardown rules as the other remove_ accessors.
        /// </summary>
        public void remove_OnCameraAcquisitionAndPreviewStateChanged(global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler value) 
        {
            lock (this) 
            {
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) 
                    {
                        global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper helper = ((global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Sinks created for OnStateChanged or OnError hold null here, so only this
                        // event's sinks can match.
                        if (((helper.m_OnCameraAcquisitionAndPreviewStateChangedDelegate != null) 
                                    && helper.m_OnCameraAcquisitionAndPreviewStateChangedDelegate.Equals(value))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count holds the size before RemoveAt; a value of 1 means this was
                            // the last sink.
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the container weakly; the cast fails immediately if it lacks
        /// IConnectionPointContainer.
        /// </summary>
        public ICameraAcquisitionAndPreviewTaskEvents_EventProvider(object container) 
        {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        /// <summary>
        /// Returns every outstanding cookie, releases the connection point and clears the state;
        /// safe to call again, as the null check then skips the work.
        /// </summary>
        public void Dispose() 
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Covers sinks for all three events, since they share one list and one
                    // connection point.
                    foreach (global::IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs after the lock is released, on every call.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
