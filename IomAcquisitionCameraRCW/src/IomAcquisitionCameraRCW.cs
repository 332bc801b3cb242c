/*
 * Bridges COM connection-point events from camera acquisition, recording and detector objects into
 * .NET delegates. Each *_SinkHelper implements one COM event interface; when the COM source calls
 * one of its methods, it forwards the call to the matching delegate field and ignores the call if
 * that field is null. Each *_EventProvider keeps a weak reference to the source's
 * IConnectionPointContainer and looks up the connection point lazily on the first add_* call. It
 * then creates one sink per handler, advises it and stores it in a list along with its cookie.
 * remove_* unadvises the first sink whose delegate equals the handler and releases the connection
 * point when that sink was the only one left, while Dispose unadvises every remaining sink. The
 * add, remove and Dispose methods all lock on the provider instance, so the list and the
 * connection point change only under that monitor.
 */
namespace IomAcquisitionCameraRCW {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sink object handed to IConnectionPoint.Advise; the COM source calls back into its methods.
    /// ClassInterfaceType.None means COM sees only the implemented event interface, with no
    /// generated class interface. The provider sets exactly one delegate on each sink it creates,
    /// so a given sink forwards either OnStopped or OnFailed, never both.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper : ICameraAcquisitionAndPreviewTaskEvents2
    {
        
        /// <summary>
        /// Set by add_OnStopped after the sink has been advised. It stays null on sinks created by
        /// add_OnFailed, which is why OnStopped checks it before invoking.
        /// </summary>
        public ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler m_OnStoppedDelegate;
        public ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler m_OnFailedDelegate;
        /// <summary>
        /// Cookie returned by Advise, kept so that remove_* and Dispose can pass it to Unadvise. It
        /// holds 0 from construction until Advise returns.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by the COM source. The null check covers sinks registered for the other event,
        /// and also any call that arrives between Advise and the assignment of the delegate.
        /// </summary>
        public void OnStopped()
        {
            if ((m_OnStoppedDelegate != null))
            {
                m_OnStoppedDelegate();
            }
        }
        
        /// <summary>
        /// Passes the HRESULT and the description text through unchanged; no conversion to an
        /// exception happens here.
        /// </summary>
        public void OnFailed(int hr, string description)
        {
            if ((m_OnFailedDelegate != null))
            {
                m_OnFailedDelegate(hr, description);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates sinks. The explicit assignments match the field
        /// defaults: no cookie and no handler until the provider fills them in.
        /// </summary>
        internal ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStoppedDelegate = null;
            m_OnFailedDelegate = null;
        }
    }
    
    internal sealed partial class ICameraAcquisitionAndPreviewTaskEvents2_EventProvider : ICameraAcquisitionAndPreviewTaskEvents2_Event, System.IDisposable
    {
        
        /// <summary>
        /// Short weak reference (trackResurrection false), so the provider does not keep the
        /// source's runtime callable wrapper alive. Init reads Target every time it reconnects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Live sinks, in the order they were added. It is null before the first add and after the
        /// last remove or Dispose, and non-null exactly when m_ConnectionPoint is non-null, because
        /// Init sets both and every release clears both.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. The first add_* call fills it through Init, and it goes back
        /// to null when the last sink is removed or on Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for this event interface on the source and starts an empty
        /// sink list. The source must still be alive: once it has been collected, Target is null
        /// and the call on it throws before any field changes.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint;
            pPoint = null;
            System.Guid guid;
            // Interface id of the outgoing event interface, built from its 16 raw bytes. If the
            // source does not support it, FindConnectionPoint's failing HRESULT surfaces as an
            // exception, m_ConnectionPoint stays null, and the next add retries Init.
            guid = new System.Guid(new byte[] {
                    (byte)99,
                    (byte)205,
                    (byte)75,
                    (byte)133,
                    (byte)190,
                    (byte)180,
                    (byte)217,
                    (byte)67,
                    (byte)191,
                    (byte)144,
                    (byte)160,
                    (byte)144,
                    (byte)182,
                    (byte)153,
                    (byte)192,
                    (byte)209});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pPoint);
            // Fields are assigned only after the lookup succeeds, so a failed Init leaves the
            // provider unconnected rather than half set up.
            m_ConnectionPoint = pPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call makes a new sink and a new Advise, even for a handler already added. Adding
        /// the same delegate twice registers it twice, and it then takes two remove_OnStopped calls
        /// to undo both registrations.
        /// </summary>
        public void add_OnStopped(ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler handler)
        {
            ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper sink;
            int cookie;
            // Monitor.Enter with a ref flag lets the finally block tell whether the lock was
            // actually taken, so it never exits a monitor it does not hold.
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    // Runs on the first subscription of any event kind, and again after a remove
                    // or Dispose has released the connection point.
                    Init();
                }
                sink = new ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper();
                cookie = 0;
                // If Advise throws, the sink is never added to the list and the finally block
                // still releases the lock.
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                // The delegate is attached after Advise. A callback that arrives in between
                // reaches a null field and is dropped by the sink's check.
                sink.m_OnStoppedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Finds the first sink whose OnStopped delegate equals handler, unadvises it and drops it
        /// from the list. An unknown handler, a null handler or a provider that was never connected
        /// leaves everything unchanged.
        /// </summary>
        public void remove_OnStopped(ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper sink;
                // Null here means no subscriptions and no connection point, so there is nothing to
                // remove.
                if ((m_aEventSinkHelpers != null))
                {
                    // len is read before any removal. This is safe only because the loop breaks
                    // right after the one RemoveAt, so no stale index is ever used.
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        // Delegate Equals compares target and method, so a freshly created
                        // delegate for the same method on the same object matches. Sinks created
                        // for OnFailed have a null field here and are skipped.
                        if (((sink.m_OnStoppedDelegate != null) 
                                    && sink.m_OnStoppedDelegate.Equals(handler)))
                        {
                            // The sink leaves the list before Unadvise. If Unadvise throws, the
                            // list no longer refers to it, but the connection point is still held.
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // len counts sinks of every event kind. Example: with [A: OnStopped
                            // h1, B: OnFailed h2], removing h1 gives len = 2, so A is unadvised
                            // and the loop stops. A later remove of h2 sees len = 1 and also
                            // releases the connection point.
                            if ((len > 1))
                            {
                                break;
                            }
                            // Last sink gone: the wrapper is released and both fields are cleared
                            // together, so the next add_* starts again with Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same flow as add_OnStopped, but it fills m_OnFailedDelegate. Sinks of both kinds share
        /// one connection point and one list.
        /// </summary>
        public void add_OnFailed(ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler handler)
        {
            ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnFailedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Mirror of remove_OnStopped, matching on m_OnFailedDelegate. Each call removes at most
        /// one sink.
        /// </summary>
        public void remove_OnFailed(ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_OnFailedDelegate != null) 
                                    && sink.m_OnFailedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // A remaining OnStopped sink keeps len above 1, so removing the last
                            // OnFailed handler does not release a connection point still in use.
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException immediately when parent is not an
        /// IConnectionPointContainer. Otherwise no COM call happens here; connection waits for the
        /// first add_* call.
        /// </summary>
        public ICameraAcquisitionAndPreviewTaskEvents2_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(parent)), false);
        }
        
        /// <summary>
        /// Unadvises every remaining sink, releases the connection point and clears both fields. A
        /// second call finds m_ConnectionPoint null and does nothing, and a later add_* call
        /// reconnects through Init.
        /// </summary>
        public void Dispose()
        {
            // lock(this) takes the same monitor as the add and remove methods, so Dispose cannot
            // interleave with them.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null here because it is set and cleared together with
                    // m_ConnectionPoint.
                    foreach (ICameraAcquisitionAndPreviewTaskEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Tells the runtime not to run a finalizer for this instance, since cleanup has
            // already been done.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for ICameraRecordingTaskEvents. COM sees only that interface, and each instance created
    /// by the provider carries one handler, for RecordingStateChanged.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ICameraRecordingTaskEvents_SinkHelper : ICameraRecordingTaskEvents
    {
        
        /// <summary>
        /// Null until add_RecordingStateChanged assigns it, which happens after Advise.
        /// </summary>
        public ICameraRecordingTaskEvents_RecordingStateChangedEventHandler m_RecordingStateChangedDelegate;
        /// <summary>
        /// Cookie from Advise, used by remove_RecordingStateChanged and Dispose to unadvise this
        /// sink.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the new state and the reason text unchanged. The null check drops callbacks
        /// that arrive before the handler is attached.
        /// </summary>
        public void RecordingStateChanged(CameraRecordingTaskState state, string reason)
        {
            if ((m_RecordingStateChangedDelegate != null))
            {
                m_RecordingStateChangedDelegate(state, reason);
            }
        }
        
        /// <summary>
        /// Only this assembly creates sinks; each one starts with no cookie and no handler.
        /// </summary>
        internal ICameraRecordingTaskEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_RecordingStateChangedDelegate = null;
        }
    }
    
    internal sealed partial class ICameraRecordingTaskEvents_EventProvider : ICameraRecordingTaskEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Short weak reference to the recording source's container; Init reads its Target each
        /// time it connects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks in add order; null exactly when m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Resolves the connection point for the recording event interface and starts an empty
        /// list. It needs the source still alive, since a null Target makes the call throw.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint;
            pPoint = null;
            System.Guid guid;
            // Raw 16-byte interface id of the recording event interface. A lookup failure throws,
            // and no field has been assigned by then.
            guid = new System.Guid(new byte[] {
                    (byte)228,
                    (byte)213,
                    (byte)198,
                    (byte)82,
                    (byte)2,
                    (byte)81,
                    (byte)234,
                    (byte)78,
                    (byte)179,
                    (byte)82,
                    (byte)169,
                    (byte)153,
                    (byte)231,
                    (byte)119,
                    (byte)255,
                    (byte)31});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pPoint);
            m_ConnectionPoint = pPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Connects lazily, then advises a new sink for this handler. Duplicate handlers each get
        /// their own sink and cookie.
        /// </summary>
        public void add_RecordingStateChanged(ICameraRecordingTaskEvents_RecordingStateChangedEventHandler handler)
        {
            ICameraRecordingTaskEvents_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraRecordingTaskEvents_SinkHelper();
                cookie = 0;
                // A throwing Advise skips the list add, and the finally block still exits the
                // monitor.
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                // Assigned after the sink has been advised; anything delivered earlier is
                // discarded by the sink's null check.
                sink.m_RecordingStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose delegate equals handler. The connection point is released only
        /// when that sink was the last one.
        /// </summary>
        public void remove_RecordingStateChanged(ICameraRecordingTaskEvents_RecordingStateChangedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                // Same monitor as the add method and Dispose, so the list cannot change during the
                // scan.
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraRecordingTaskEvents_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraRecordingTaskEvents_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_RecordingStateChangedDelegate != null) 
                                    && sink.m_RecordingStateChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // Example: three sinks for the same handler give len = 3, so one call
                            // removes only the first and keeps the connection. A third call, with
                            // len = 1, releases it.
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Fails right away with InvalidCastException if parent is not a connection point
        /// container; otherwise it only records the weak reference.
        /// </summary>
        public ICameraRecordingTaskEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(parent)), false);
        }
        
        /// <summary>
        /// Unadvises all remaining sinks by cookie, then releases the connection point. It does
        /// nothing when not connected and can be called repeatedly.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ICameraRecordingTaskEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Suppresses finalization of this provider once cleanup has run.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for ICameraDetector2Events, with seven callback methods. The provider sets only one of
    /// the seven delegate fields on each instance, so every other callback that arrives at that
    /// sink is ignored.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ICameraDetector2Events_SinkHelper : ICameraDetector2Events
    {
        
        /// <summary>
        /// Each of these seven fields is filled only by its matching add_* method and compared only
        /// by its matching remove_* method.
        /// </summary>
        public ICameraDetector2Events_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;
        public ICameraDetector2Events_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;
        public ICameraDetector2Events_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;
        public ICameraDetector2Events_ShutterStateChangedEventHandler m_ShutterStateChangedDelegate;
        public ICameraDetector2Events_ErrorEventHandler m_ErrorDelegate;
        public ICameraDetector2Events_WarningEventHandler m_WarningDelegate;
        public ICameraDetector2Events_InformationalEventHandler m_InformationalDelegate;
        /// <summary>
        /// Cookie from Advise, identifying this sink's registration when unadvising.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the availability flag. Here and in the six methods below, a null delegate means
        /// the sink belongs to another event or has not been given its handler yet.
        /// </summary>
        public void IsAvailableChanged(bool isAvailable)
        {
            if ((m_IsAvailableChangedDelegate != null))
            {
                m_IsAvailableChangedDelegate(isAvailable);
            }
        }
        
        public void IsEnabledChanged(bool isEnabled)
        {
            if ((m_IsEnabledChangedDelegate != null))
            {
                m_IsEnabledChangedDelegate(isEnabled);
            }
        }
        
        /// <summary>
        /// Passes the insertion state from IomAcquisitionCoreRCW straight through.
        /// </summary>
        public void InsertionStateChanged(IomAcquisitionCoreRCW.DetectorInsertionState pValue)
        {
            if ((m_InsertionStateChangedDelegate != null))
            {
                m_InsertionStateChangedDelegate(pValue);
            }
        }
        
        public void ShutterStateChanged(CameraShutter shutter)
        {
            if ((m_ShutterStateChangedDelegate != null))
            {
                m_ShutterStateChangedDelegate(shutter);
            }
        }
        
        /// <summary>
        /// Forwards the error value unchanged; no exception is raised.
        /// </summary>
        public void Error(CameraDetector2Error error)
        {
            if ((m_ErrorDelegate != null))
            {
                m_ErrorDelegate(error);
            }
        }
        
        public void Warning(CameraDetector2Warning warning)
        {
            if ((m_WarningDelegate != null))
            {
                m_WarningDelegate(warning);
            }
        }
        
        public void Informational(CameraDetector2Informational info)
        {
            if ((m_InformationalDelegate != null))
            {
                m_InformationalDelegate(info);
            }
        }
        
        /// <summary>
        /// Starts with no cookie and all seven handlers null.
        /// </summary>
        internal ICameraDetector2Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_IsAvailableChangedDelegate = null;
            m_IsEnabledChangedDelegate = null;
            m_InsertionStateChangedDelegate = null;
            m_ShutterStateChangedDelegate = null;
            m_ErrorDelegate = null;
            m_WarningDelegate = null;
            m_InformationalDelegate = null;
        }
    }
    
    internal sealed partial class ICameraDetector2Events_EventProvider : ICameraDetector2Events_Event, System.IDisposable
    {
        
        /// <summary>
        /// Short weak reference to the detector source's container, so the provider does not keep
        /// it alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One list for the sinks of all seven detector events. Its count decides when the shared
        /// connection point is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every detector event kind; lazily created and cleared together with the list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the detector event connection point. All seven add methods call it when not
        /// connected, and it throws when the source has been collected or the lookup fails.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint;
            pPoint = null;
            System.Guid guid;
            // Raw 16-byte interface id of the detector event interface, passed by ref to
            // FindConnectionPoint.
            guid = new System.Guid(new byte[] {
                    (byte)75,
                    (byte)226,
                    (byte)247,
                    (byte)37,
                    (byte)249,
                    (byte)4,
                    (byte)59,
                    (byte)64,
                    (byte)169,
                    (byte)145,
                    (byte)67,
                    (byte)38,
                    (byte)213,
                    (byte)41,
                    (byte)164,
                    (byte)58});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pPoint);
            m_ConnectionPoint = pPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Lazy connect, then one new advised sink that carries only this handler.
        /// </summary>
        public void add_IsAvailableChanged(ICameraDetector2Events_IsAvailableChangedEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_IsAvailableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose availability delegate equals handler. Sinks for other
        /// detector events never match, because their field here is null.
        /// </summary>
        public void remove_IsAvailableChanged(ICameraDetector2Events_IsAvailableChangedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_IsAvailableChangedDelegate != null) 
                                    && sink.m_IsAvailableChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // Example: sinks for IsAvailableChanged and Error give len = 2, so
                            // removing the first keeps the connection for the Error sink.
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, filling m_IsEnabledChangedDelegate on a fresh sink.
        /// </summary>
        public void add_IsEnabledChanged(ICameraDetector2Events_IsEnabledChangedEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_IsEnabledChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// At most one sink is removed per call. The connection point is released only when that
        /// sink was the last one in the list.
        /// </summary>
        public void remove_IsEnabledChanged(ICameraDetector2Events_IsEnabledChangedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_IsEnabledChangedDelegate != null) 
                                    && sink.m_IsEnabledChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a separate sink for insertion-state changes, with its own cookie.
        /// </summary>
        public void add_InsertionStateChanged(ICameraDetector2Events_InsertionStateChangedEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_InsertionStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Matches only on m_InsertionStateChangedDelegate; with no match, nothing changes.
        /// </summary>
        public void remove_InsertionStateChanged(ICameraDetector2Events_InsertionStateChangedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_InsertionStateChangedDelegate != null) 
                                    && sink.m_InsertionStateChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Creates and advises a sink dedicated to shutter-state changes.
        /// </summary>
        public void add_ShutterStateChanged(ICameraDetector2Events_ShutterStateChangedEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ShutterStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// A null or unknown handler leaves the list and the connection unchanged.
        /// </summary>
        public void remove_ShutterStateChanged(ICameraDetector2Events_ShutterStateChangedEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_ShutterStateChangedDelegate != null) 
                                    && sink.m_ShutterStateChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a sink for Error callbacks. Adding the same handler twice makes each error
        /// reach it twice.
        /// </summary>
        public void add_Error(ICameraDetector2Events_ErrorEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removing one of two identical Error registrations leaves the other one active.
        /// </summary>
        public void remove_Error(ICameraDetector2Events_ErrorEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_ErrorDelegate != null) 
                                    && sink.m_ErrorDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Advises a new sink for Warning callbacks, connecting first if needed.
        /// </summary>
        public void add_Warning(ICameraDetector2Events_WarningEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_WarningDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Scans in add order and removes the earliest matching Warning sink.
        /// </summary>
        public void remove_Warning(ICameraDetector2Events_WarningEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_WarningDelegate != null) 
                                    && sink.m_WarningDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same add pattern for Informational callbacks.
        /// </summary>
        public void add_Informational(ICameraDetector2Events_InformationalEventHandler handler)
        {
            ICameraDetector2Events_SinkHelper sink;
            int cookie;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                sink = new ICameraDetector2Events_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_InformationalDelegate = handler;
                m_aEventSinkHelpers.Add(sink);
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// If this is the last sink of any kind, the shared connection point is released and the
        /// next add reconnects.
        /// </summary>
        public void remove_Informational(ICameraDetector2Events_InformationalEventHandler handler)
        {
            int len;
            int eventIndex;
            bool acquired_lock = default(bool);
            try {
                System.Threading.Monitor.Enter(this, ref acquired_lock);
                ICameraDetector2Events_SinkHelper sink;
                if ((m_aEventSinkHelpers != null))
                {
                    len = m_aEventSinkHelpers.Count;
                    for (eventIndex = 0; (eventIndex < len); eventIndex = (eventIndex + 1))
                    {
                        sink = ((ICameraDetector2Events_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        if (((sink.m_InformationalDelegate != null) 
                                    && sink.m_InformationalDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((len > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (acquired_lock) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast validates parent up front; no COM traffic happens until a handler is added.
        /// </summary>
        public ICameraDetector2Events_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(parent)), false);
        }
        
        /// <summary>
        /// Unadvises every sink of all seven event kinds, then releases the connection point.
        /// Repeated calls do nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ICameraDetector2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for INonEmbeddedCameraEvents, exposing only that interface to COM. It forwards state
    /// changes to a single delegate.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class INonEmbeddedCameraEvents_SinkHelper : INonEmbeddedCameraEvents
    {
        
        /// <summary>
        /// Null until a handler is attached, and checked before every call.
        /// </summary>
        public INonEmbeddedCameraEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        /// <summary>
        /// Holds the Advise cookie needed to unadvise this sink; 0 before registration.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the new state unchanged, and ignores the call when no handler is set.
        /// </summary>
        public void OnStateChanged(NonEmbeddedCameraState state)
        {
            if ((m_OnStateChangedDelegate != null))
            {
                m_OnStateChangedDelegate(state);
            }
        }
        
        /// <summary>
        /// Only this assembly constructs the sink, starting with no cookie and no handler.
        /// </summary>
        internal INonEmbeddedCameraEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
        }
    }
}
