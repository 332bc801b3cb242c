/*
 * Bridges COM connection-point events and camera COM components into managed code. Each event
 * provider holds its source object only through a weak reference. On the first handler added, it
 * asks that object for the connection point of one outgoing interface, named by a fixed GUID.
 * Every added handler then gets its own sink helper, registered with Advise, whose cookie is kept
 * so that Unadvise can later detach that sink. Removing the last handler, or calling Dispose,
 * releases the connection point and clears the sink list, so a later add starts over from Init.
 * The camera classes are ComImport wrappers whose extern members the runtime forwards to the COM
 * object, and the enums give the integer codes those calls carry.
 */
#pragma warning disable 1591
namespace IomAcquisitionCameraRCW
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    ///   A delegate wrapper for handling IConnectionPoint callbacks.
    /// </summary>
    internal sealed partial class INonEmbeddedCameraEvents_EventProvider : INonEmbeddedCameraEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Takes the event source as a plain object and casts it to IConnectionPointContainer at
        /// once. An object that does not implement that interface therefore fails here with
        /// InvalidCastException, not on the first subscription. No connection is made yet; that
        /// waits for the first add.
        /// </summary>
        public INonEmbeddedCameraEvents_EventProvider(object pConnectionPointContainer)
        {
            // The container is held weakly, so this provider does not by itself keep the COM
            // object alive. Init later reads Target, so the source must still be reachable when
            // the first handler is added.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)));
        }
        
        // member variables
        private System.WeakReference m_wkConnectionPointContainer = null;
        
        /// <summary>
        /// Sink helpers currently advised, in the order they were added. It is null before the
        /// first add and again after the last remove or Dispose, which is why remove checks it
        /// before looping.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        
        /// <summary>
        /// Connection point found by Init. Null means it is not yet set up or has already been
        /// released, and add uses exactly that test to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
        
        /// <summary>
        /// Looks up the connection point for one outgoing interface and starts an empty sink list.
        /// add calls it while holding the lock on this object, so two threads adding the first
        /// handler cannot both create a connection point.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pLocalConnectionPoint = null;
            // The interface ID is built from a fixed sixteen-byte array through the Guid(byte[])
            // constructor. It selects which outgoing interface's connection point the container
            // returns.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                    221,
                    86,
                    37,
                    190,
                    113,
                    29,
                    111,
                    76,
                    165,
                    198,
                    88,
                    217,
                    16,
                    210,
                    222,
                    32});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref (tmpGuid), out pLocalConnectionPoint);
            // A failing HRESULT from FindConnectionPoint surfaces as an exception before this
            // assignment, leaving m_ConnectionPoint null so that the next add tries Init again.
            m_ConnectionPoint = pLocalConnectionPoint;
            // The list is created right after the connection point is stored, and the two are
            // later cleared together, so a non-null connection point comes with a usable list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///   Delegate wrapper API for sinking into the connection point.
        /// </summary>
        public void add_OnStateChanged(INonEmbeddedCameraEvents_OnStateChangedEventHandler pDelegate)
        {
            // Records whether Monitor.Enter actually acquired the lock, so the finally block exits
            // the monitor only when it was taken, even if an exception interrupts Enter.
            bool lockTaken = false;
            try
            {
                // Locks on this provider instance; remove and Dispose lock the same object, so
                // changes to the sink list and the release of the connection point never
                // interleave with an add.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null here means either this is the first subscription or a previous remove or
                // Dispose released everything; in both cases Init builds a fresh connection point
                // and list.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Each call gets its own sink, even when the same delegate is added twice. Two
                // adds of one delegate mean two COM registrations, so that delegate runs twice per
                // event.
                INonEmbeddedCameraEvents_SinkHelper pSinkHelper = new INonEmbeddedCameraEvents_SinkHelper();
                int cookie;
                // Advise registers the sink with the COM source and returns a cookie that
                // identifies this registration. If it throws, the sink is never stored and the
                // list stays as it was.
                m_ConnectionPoint.Advise(pSinkHelper, out cookie);
                // The cookie is kept on the sink because Unadvise, in remove and in Dispose, needs
                // it to detach this exact registration.
                pSinkHelper.m_dwCookie = cookie;
                // The handler is attached only after Advise has succeeded, so a failed Advise
                // leaves no delegate referenced from this provider.
                pSinkHelper.m_OnStateChangedDelegate = pDelegate;
                // The sink is added to the list last, so the list holds only sinks that Advise
                // accepted, and those are the cookies Dispose later unadvises.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///   Delegate wrapper API for unsinking from the connection point.
        /// </summary>
        public void remove_OnStateChanged(INonEmbeddedCameraEvents_OnStateChangedEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is subscribed, so removing any delegate, even one
                // never added, does nothing.
                if ((m_aEventSinkHelpers != null))
                {
                    int eventIndex = 0;
                    // The count is read before any removal. After RemoveAt the loop breaks at
                    // once, so the old bound is never used to index the shortened list.
                    int eventCount = m_aEventSinkHelpers.Count;
                    for (
                    ; (eventIndex < eventCount); 
                    eventIndex = (eventIndex + 1))
                    {
                        // Every entry was put there by add_OnStateChanged, so the cast to this
                        // sink type holds for all of them.
                        INonEmbeddedCameraEvents_SinkHelper pSinkHelper = ((INonEmbeddedCameraEvents_SinkHelper)(m_aEventSinkHelpers[eventIndex]));
                        // Delegate equality compares target and method, so a new delegate for the
                        // same method on the same object matches. Only the first matching sink is
                        // removed; if the same handler was added twice, one registration remains.
                        if (((pSinkHelper.m_OnStateChangedDelegate != null) 
                                    && pSinkHelper.m_OnStateChangedDelegate.Equals(pDelegate)))
                        {
                            // The sink leaves the list before Unadvise runs. If Unadvise throws,
                            // the lock is still released by the finally block and Dispose will not
                            // try that cookie again.
                            m_aEventSinkHelpers.RemoveAt(eventIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // eventCount is the size before removal, so 1 means the list is now
                            // empty. Example: with two handlers, removing one sees eventCount 2
                            // and keeps the connection point; removing the other then sees 1 and
                            // releases it.
                            if ((eventCount == 1))
                            {
                                // Drops this provider's reference to the connection point's
                                // runtime callable wrapper now rather than at finalization; the
                                // field must not be used afterwards, hence the null assignment
                                // next.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing the list too puts the provider back in its starting
                                // state, so a later add runs Init and looks the connection point
                                // up again.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Detaches every remaining sink and releases the connection point, under the same lock as
        /// add and remove. A second call finds the connection point null and does nothing, and
        /// adding a handler afterwards sets everything up again through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each stored cookie is unadvised so that the COM source stops calling these
                    // sinks; the list is then dropped as a whole rather than emptied entry by
                    // entry.
                    foreach (INonEmbeddedCameraEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Tells the garbage collector that no finalizer needs to run for this object; it is
            // outside the lock because it touches no sink state.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   Helper class for sinking into an RCW's IConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ICameraTemperatureControlEvents_SinkHelper : ICameraTemperatureControlEvents {
        
        /// <summary>
        /// Handler that StateChanged forwards to. The provider sets it right after Advise and never
        /// reassigns it, so each sink serves one delegate.
        /// </summary>
        public ICameraTemperatureControlEvents_StateChangedEventHandler m_StateChangedDelegate = null;
        
        /// <summary>
        /// Cookie from Advise for this sink; it stays zero until the provider stores the real
        /// value, and Unadvise uses it to detach the sink.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Internal, so only code in this assembly creates sinks; both fields start cleared.
        /// </summary>
        internal ICameraTemperatureControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StateChangedDelegate = null;
        }
        
        /// <summary>
        /// The COM source calls this through ICameraTemperatureControlEvents when the state
        /// changes, and it passes the new state to the handler. With no handler attached, the
        /// callback is dropped silently, which also covers a call that arrives between Advise and
        /// the setting of the delegate.
        /// </summary>
        public void StateChanged(CameraTemperatureControlState pVal) {
            if ((this.m_StateChangedDelegate != null))
            {
                this.m_StateChangedDelegate(pVal);
                return;
            }
        }
    }
    
    /// <summary>
    ///   A delegate wrapper for handling IConnectionPoint callbacks.
    /// </summary>
    internal sealed partial class ICameraTemperatureControlEvents_EventProvider : ICameraTemperatureControlEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Built the same way as the other providers. The source must implement
        /// IConnectionPointContainer or the cast throws here, and it is kept only through a weak
        /// reference.
        /// </summary>
        public ICameraTemperatureControlEvents_EventProvider(object pConnectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)));
        }
        
        /// <summary>
        /// Finds the connection point for the interface named by the byte array below; the sinks
        /// later advised on it implement ICameraTemperatureControlEvents. add_StateChanged calls
        /// this under this object's lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pLocalConnectionPoint = null;
            System.Guid tmpGuid = new System.Guid(new byte[] {
                        134,
                        39,
                        66,
                        254,
                        113,
                        171,
                        254,
                        69,
                        175,
                        220,
                        124,
                        81,
                        171,
                        122,
                        117,
                        71});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out pLocalConnectionPoint);
            // If FindConnectionPoint threw, this assignment is skipped and the field stays null,
            // so the next add tries Init again.
            this.m_ConnectionPoint = pLocalConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///   Delegate wrapper API for sinking into the connection point.
        /// </summary>
        public void add_StateChanged(ICameraTemperatureControlEvents_StateChangedEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                // Same monitor as remove_StateChanged and Dispose, so the first-time Init and the
                // list update happen atomically with respect to them.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Covers both the first subscription and a subscription made after everything was
                // released.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new sink per call; adding one delegate twice gives two independent
                // registrations.
                ICameraTemperatureControlEvents_SinkHelper pSinkHelper = new ICameraTemperatureControlEvents_SinkHelper();
                int cookie;
                // If Advise throws, nothing below runs, so the list never holds a sink without a
                // valid cookie.
                this.m_ConnectionPoint.Advise(pSinkHelper, out cookie);
                pSinkHelper.m_dwCookie = cookie;
                // Attached after Advise; until then the sink's StateChanged sees null and ignores
                // any callback.
                pSinkHelper.m_StateChangedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///   Delegate wrapper API for unsinking from the connection point.
        /// </summary>
        public void remove_StateChanged(ICameraTemperatureControlEvents_StateChangedEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Nothing is subscribed while the list is null, so removal is a no-op.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventIndex = 0;
                    // Captured before removal; safe because the loop exits right after the one
                    // RemoveAt.
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (eventIndex < eventCount); 
                    eventIndex = (eventIndex + 1))
                    {
                        ICameraTemperatureControlEvents_SinkHelper pSinkHelper = ((ICameraTemperatureControlEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                        // Matches by delegate equality and removes only the first match, leaving
                        // any later duplicate registered.
                        if (((pSinkHelper.m_StateChangedDelegate != null) 
                                    && pSinkHelper.m_StateChangedDelegate.Equals(pDelegate)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                            // Detaches this sink from the COM source by the cookie that Advise
                            // returned for it.
                            this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // True only when the removed sink was the last one, because eventCount
                            // holds the size before RemoveAt.
                            if ((eventCount == 1))
                            {
                                // Releases the connection point's wrapper when nothing is
                                // subscribed any more; a later add finds it null and calls Init
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unadvises all remaining sinks and releases the connection point under the shared lock;
        /// calling it again, with the connection point already null, changes nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // m_aEventSinkHelpers is non-null whenever m_ConnectionPoint is, since Init
                    // sets both and the release paths clear both.
                    foreach (ICameraTemperatureControlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Finalization is suppressed whether or not anything was released.
            System.GC.SuppressFinalize(this);
        }
        
        // member variables
        private System.WeakReference m_wkConnectionPointContainer = null;
        
        /// <summary>
        /// Currently advised sinks, or null when none are held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        
        /// <summary>
        /// Null until Init runs and again after the last remove or Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   Helper class for sinking into an RCW's IConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ICmosProtectorEvents_SinkHelper : ICmosProtectorEvents {
        
        /// <summary>
        /// The one handler this sink forwards enCmosProtectorState changes to, set by the provider
        /// after Advise succeeds.
        /// </summary>
        public ICmosProtectorEvents_StateChangedEventHandler m_StateChangedDelegate = null;
        
        /// <summary>
        /// Registration cookie from Advise, needed to Unadvise this sink; zero until assigned.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Only this assembly can construct sinks; both fields start empty.
        /// </summary>
        internal ICmosProtectorEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StateChangedDelegate = null;
        }
        
        /// <summary>
        /// Called by the COM source through ICmosProtectorEvents; the state value passes through
        /// unchanged. A null handler means the call is ignored.
        /// </summary>
        public void StateChanged(enCmosProtectorState enNewState) {
            if ((this.m_StateChangedDelegate != null))
            {
                this.m_StateChangedDelegate(enNewState);
                return;
            }
        }
    }
    
    /// <summary>
    ///   A delegate wrapper for handling IConnectionPoint callbacks.
    /// </summary>
    internal sealed partial class ICmosProtectorEvents_EventProvider : ICmosProtectorEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// The cast fails here, with InvalidCastException, for a source without
        /// IConnectionPointContainer; only a weak reference to the source is kept.
        /// </summary>
        public ICmosProtectorEvents_EventProvider(object pConnectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)));
        }
        
        /// <summary>
        /// Locates the connection point whose interface ID is built from the byte array below and
        /// creates the empty sink list. The source must still be alive, since Target is read here.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pLocalConnectionPoint = null;
            System.Guid tmpGuid = new System.Guid(new byte[] {
                        17,
                        127,
                        254,
                        236,
                        151,
                        202,
                        116,
                        69,
                        146,
                        60,
                        190,
                        127,
                        231,
                        146,
                        203,
                        61});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out pLocalConnectionPoint);
            // Reached only when FindConnectionPoint returned without throwing; otherwise the
            // provider stays uninitialised and the next add retries.
            this.m_ConnectionPoint = pLocalConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///   Delegate wrapper API for sinking into the connection point.
        /// </summary>
        public void add_StateChanged(ICmosProtectorEvents_StateChangedEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                // Enter with the ref flag lets the finally block release the lock only if it was
                // actually acquired.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Sets up the connection point lazily, on the first subscription or after a full
                // release.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ICmosProtectorEvents_SinkHelper pSinkHelper = new ICmosProtectorEvents_SinkHelper();
                int cookie;
                // Registers the new sink with the COM source; a throw here leaves the list
                // unchanged.
                this.m_ConnectionPoint.Advise(pSinkHelper, out cookie);
                // Kept so that remove and Dispose can detach exactly this registration.
                pSinkHelper.m_dwCookie = cookie;
                // The delegate is set after registration, so an early callback hits the sink's
                // null check and is dropped.
                pSinkHelper.m_StateChangedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///   Delegate wrapper API for unsinking from the connection point.
        /// </summary>
        public void remove_StateChanged(ICmosProtectorEvents_StateChangedEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // With no list there is nothing to remove, so an unknown or repeated removal
                // returns quietly.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventIndex = 0;
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (eventIndex < eventCount); 
                    eventIndex = (eventIndex + 1))
                    {
                        ICmosProtectorEvents_SinkHelper pSinkHelper = ((ICmosProtectorEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                        // Delegates compare equal when target and method match; only the first
                        // such sink is detached.
                        if (((pSinkHelper.m_StateChangedDelegate != null) 
                                    && pSinkHelper.m_StateChangedDelegate.Equals(pDelegate)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                            this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // The count was taken before RemoveAt, so 1 means no sinks remain and
                            // the connection point can be released.
                            if ((eventCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // A later add sees the null connection point and runs Init again.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unadvises every sink still listed, releases the connection point and clears both fields
        /// under the shared lock. A repeat call does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is always present here, because it is created and cleared together
                    // with m_ConnectionPoint.
                    foreach (ICmosProtectorEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
        
        // member variables
        private System.WeakReference m_wkConnectionPointContainer = null;
        
        /// <summary>
        /// Sinks in subscription order; null when none are held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        
        /// <summary>
        /// Set by Init and cleared on the last removal or on Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   Helper class for sinking into an RCW's IConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IDataStorageEvents_SinkHelper : IDataStorageEvents {
        
        /// <summary>
        /// Handler that receives each DataAvailable name; assigned by the provider once Advise has
        /// succeeded.
        /// </summary>
        public IDataStorageEvents_DataAvailableEventHandler m_DataAvailableDelegate = null;
        
        /// <summary>
        /// Cookie identifying this sink's registration, used by Unadvise.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Only this assembly creates sinks; both fields start cleared.
        /// </summary>
        internal IDataStorageEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_DataAvailableDelegate = null;
        }
        
        /// <summary>
        /// The COM source calls this through IDataStorageEvents; the name arrives as a BSTR
        /// marshalled to a managed string and is passed on as is. It is dropped when no handler is
        /// set.
        /// </summary>
        public void DataAvailable(string pbstrName) {
            if ((this.m_DataAvailableDelegate != null))
            {
                this.m_DataAvailableDelegate(pbstrName);
                return;
            }
        }
    }
    
    /// <summary>
    ///   A delegate wrapper for handling IConnectionPoint callbacks.
    /// </summary>
    internal sealed partial class IDataStorageEvents_EventProvider : IDataStorageEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// The source must implement IConnectionPointContainer or this cast throws; it is kept
        /// weakly, so it must stay alive elsewhere until the first add.
        /// </summary>
        public IDataStorageEvents_EventProvider(object pConnectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)));
        }
        
        /// <summary>
        /// Finds the connection point for the interface ID built below and starts an empty sink
        /// list; add_DataAvailable calls it under the lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pLocalConnectionPoint = null;
            System.Guid tmpGuid = new System.Guid(new byte[] {
                    213,
                    207,
                    161,
                    238,
                    195,
                    205,
                    57,
                    65,
                    184,
                    53,
                    134,
                    3,
                    131,
                    136,
                    51,
                    157});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out pLocalConnectionPoint);
            // Assigned only after FindConnectionPoint succeeds, so a failure leaves the provider
            // uninitialised for a retry.
            this.m_ConnectionPoint = pLocalConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///   Delegate wrapper API for sinking into the connection point.
        /// </summary>
        public void add_DataAvailable(IDataStorageEvents_DataAvailableEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                // Shares its monitor with remove_DataAvailable and Dispose.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy setup, which runs again after the last handler was removed or after
                // Dispose.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // One sink per add, so duplicate delegates are registered and called separately.
                IDataStorageEvents_SinkHelper pSinkHelper = new IDataStorageEvents_SinkHelper();
                int cookie;
                // A failed Advise throws before the sink is stored, so the list keeps only
                // registered sinks.
                this.m_ConnectionPoint.Advise(pSinkHelper, out cookie);
                pSinkHelper.m_dwCookie = cookie;
                // Setting the delegate after Advise means a callback arriving first is ignored by
                // the sink.
                pSinkHelper.m_DataAvailableDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///   Delegate wrapper API for unsinking from the connection point.
        /// </summary>
        public void remove_DataAvailable(IDataStorageEvents_DataAvailableEventHandler pDelegate)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null means no subscriptions, so there is nothing to do.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventIndex = 0;
                    // Taken before any removal; the loop breaks right after the one RemoveAt, so
                    // the stale bound is harmless.
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (eventIndex < eventCount); 
                    eventIndex = (eventIndex + 1))
                    {
                        IDataStorageEvents_SinkHelper pSinkHelper = ((IDataStorageEvents_SinkHelper)(this.m_aEventSinkHelpers[eventIndex]));
                        // Removes the first sink whose delegate equals the argument; other sinks
                        // holding the same delegate stay registered.
                        if (((pSinkHelper.m_DataAvailableDelegate != null) 
                                    && pSinkHelper.m_DataAvailableDelegate.Equals(pDelegate)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(eventIndex);
                            this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // The list held exactly one sink before removal, so it is now empty
                            // and the connection point is released.
                            if ((eventCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Back to the starting state; the next add runs Init.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Under the shared lock it detaches all sinks by cookie, then releases and clears the
        /// connection point; with the connection point already null it does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Walks the list while holding the lock, so no add or remove can change it
                    // during the loop.
                    foreach (IDataStorageEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
        
        // member variables
        private System.WeakReference m_wkConnectionPointContainer = null;
        
        /// <summary>
        /// Advised sinks, or null when none are held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        
        /// <summary>
        /// The connection point from Init, or null when not set up.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
    }
}

#pragma warning restore 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   The COM class that implements the 'CameraAcquisitionAndPreviewTask' COM component.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTaskEvents\0IomAcquisitionC" +
        "ameraRCW.ICameraAcquisitionAndPreviewTaskEvents2\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("40A94FF8-28D2-40E4-BD5A-3E1C411453A3")]
    public partial class CameraAcquisitionAndPreviewTaskClass : ICameraAcquisitionAndPreviewTask, CameraAcquisitionAndPreviewTask, ICameraAcquisitionAndPreviewTaskEvents_Event, ICameraAcquisitionAndPreviewTaskEvents2_Event {

        /// <summary>
        /// Like every member of this class, an extern InternalCall method with no managed body;
        /// because the class is ComImport, the runtime routes the call through the implemented
        /// interface to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsStartable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Stop();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Abort();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Wait();

        /// <summary>
        /// The result is marshalled as a COM interface pointer and arrives wrapped in a runtime
        /// callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraContext GetContext();

        /// <summary>
        /// The In attribute passes the context interface pointer to the COM object without copying
        /// anything back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetContext([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraContext pIContext);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForPreview();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraPreviewContext GetPreviewContext();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPreviewContext([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraPreviewContext pContext);

        /// <summary>
        /// The frame number is passed by value as a 32-bit integer; this wrapper does no range
        /// checking.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ViewSingle([System.Runtime.InteropServices.InAttribute()] int frameNo);

        /// <summary>
        /// Both frame numbers go through unchecked as 32-bit integers, and their order is not
        /// enforced here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ViewRange([System.Runtime.InteropServices.InAttribute()] int startFrameNo, [System.Runtime.InteropServices.InAttribute()] int endFrameNo);
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   The possible error enumerations from a CameraDetector2 object.
    /// </summary>
    public enum CameraDetector2Error {
        
        /// <summary>
        ///   An cover of the vacuum seal was detected to be open that should have
        ///   been closed.
        /// </summary>
        CameraDetector2Error_Vacuum_OpenVacuumSeal = 0,
        
        /// <summary>
        ///   An cover of the vacuum seal was detected to be closed that should have
        ///   been opened.
        /// </summary>
        CameraDetector2Error_Vacuum_CloseVacuumSeal = 1,
        
        /// <summary>
        ///   A leak has been detected in the camera water circuit.
        /// </summary>
        CameraDetector2Error_Camera_WaterLeak = 2,
    }
    
    /// <summary>
    ///   The possible informational enumerations from a CameraDetector2 object.
    /// </summary>
    public enum CameraDetector2Informational {
        
        /// <summary>
        ///   The detector has been overdosed.
        /// </summary>
        CameraDetector2Informational_OverdoseDetected = 0,
    }
    
    /// <summary>
    ///   The possible warning enumerations from a CameraDetector2 object.
    /// </summary>
    public enum CameraDetector2Warning {
        
        /// <summary>
        ///   The detector's cooling system has not yet reached its operating temperature.
        /// </summary>
        CameraDetector2Warning_Cooling_OperatingTemperatureNotReached = 0,
        
        /// <summary>
        ///   The detector's cooling system temperature is detected to be unstable.
        /// </summary>
        CameraDetector2Warning_Cooling_Unstable = 1,
        
        /// <summary>
        ///   The cooling water flow is detected to be too high.
        /// </summary>
        CameraDetector2Warning_Cooling_WaterFlow = 2,
        
        /// <summary>
        ///   The cooling system has frozen.
        /// </summary>
        CameraDetector2Warning_Frozen_Cooling_System = 3,
    }
}

#pragma warning restore 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   The COM class that implements the 'CameraDetector2' COM component.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("76EFA581-CD06-47E1-A53E-C40FB6B33168")]
    public partial class CameraDetector2Class : ICameraDetector2, CameraDetector2, ICameraDetector2Events_Event {

        /// <summary>
        /// Each member is an extern forwarded to the COM object; this class holds no managed state,
        /// so every result comes fresh from the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsRetractable();

        /// <summary>
        /// ComAliasName records the type-library name of the return type, while the managed type
        /// comes from the IomAcquisitionCoreRCW namespace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")]
        public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert();

        /// <summary>
        /// BeginInsert and WaitForInsert are separate extern calls; the wrapper keeps no state
        /// linking them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginInsert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForInsert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Retract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginRetract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForRetract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForSettling();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAvailable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsEnabled();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Enable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraExposureSettings CreateExposureSettings();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")]
        public virtual extern CameraShutter GetShutter();

        /// <summary>
        /// The shutter value crosses the COM boundary as its enum value; ComAliasName only records
        /// its type-library name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetShutter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

        /// <summary>
        /// Returns the CameraTask interface, marshalled as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CameraTask CreateTask();

        /// <summary>
        /// Returns ICameraContext here, whereas CameraDetector3Class returns ICameraContext2 from
        /// the same-named method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraContext CreateContext();
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   The COM class that implements the 'CameraDetector3' COM component.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfaces("IomAcquisitionCameraRCW.ICameraDetector2Events\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("25223DEE-E209-49E9-A652-72BEE0A3766D")]
    public partial class CameraDetector3Class : ICameraDetector3, CameraDetector3, ICameraDetector2Events_Event {
        /// <summary>
        /// Read-only property whose getter is itself an InternalCall extern, so the list comes from
        /// the COM call and this class does not cache it.
        /// </summary>
        public virtual extern System.Collections.Generic.IReadOnlyList<CameraAcquisitionMode> SupportedAcquisitionModes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }


        /// <summary>
        /// Same forwarding scheme as CameraDetector2Class: each extern member goes through the
        /// implemented interface to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsRetractable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")]
        public virtual extern IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginInsert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForInsert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Retract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginRetract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForRetract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitForSettling();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAvailable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsEnabled();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Enable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disable();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraExposureSettings CreateExposureSettings();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")]
        public virtual extern CameraShutter GetShutter();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetShutter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

        /// <summary>
        /// Returns ICameraTask2, where CameraDetector2Class returns CameraTask, so code moving
        /// between the two classes gets a different task type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraTask2 CreateTask();

        /// <summary>
        /// Returns ICameraContext2, unlike the ICameraContext that CameraDetector2Class returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ICameraContext2 CreateContext();

        /// <summary>
        /// Adds a context factory that CameraDetector2Class lacks; the result is marshalled as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    /// Values are explicit and cross COM as their integers, so changing a number changes what the
    /// component receives; SupportedAcquisitionModes on CameraDetector3Class returns members of
    /// this enum.
    /// </summary>
    public enum CameraAcquisitionMode {
        
        CameraAcquisitionMode_Single = 0,
        
        CameraAcquisitionMode_Continuous = 1,
        /// <summary>
        /// Members 2 and 3 carry an en prefix, unlike 0 and 1, but they belong to the same enum and
        /// the same integer range.
        /// </summary>
        enCameraAcquisitionMode_ElectronCountingMode = 2,
        enCameraAcquisitionMode_RawCcdMode = 3
    }
}

#pragma warning restore 1591
#pragma warning disable 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   Specifies the type of corrections which should be used by the camera.
    /// </summary>
    public enum CameraCorrectionMode {
        
        /// <summary>
        ///   No corrections.
        /// </summary>
        CameraCorrectionMode_None = 0,
        
        /// <summary>
        ///   Only dark correction.
        /// </summary>
        CameraCorrectionMode_Dark = 1,
        
        /// <summary>
        ///   Dark and gain correction.
        /// </summary>
        CameraCorrectionMode_DarkAndGain = 2,
        /// <summary>
        /// An alias with value 1, equal to CameraCorrectionMode_Dark; comparisons cannot tell the
        /// two apart, and converting 1 to a string may give either name.
        /// </summary>
        enCameraCorrectionMode_Dark = CameraCorrectionMode_Dark,
        /// <summary>
        /// Value 3, distinct from CameraCorrectionMode_DarkAndGain at 2, so the two are not
        /// interchangeable despite their similar names.
        /// </summary>
        enCameraCorrectionMode_DarkGain = 3,
        /// <summary>
        /// Value 4, distinct from CameraCorrectionMode_None at 0.
        /// </summary>
        enCameraCorrectionMode_NoCorrection = 4
    }
}

#pragma warning restore 1591

namespace IomAcquisitionCameraRCW {
    
    
    /// <summary>
    ///   From ICameraAcquisitionAndPreviewTaskEvents
    /// </summary>
    public enum CameraAcquisitionAndPreviewTaskState {
        
        /// <summary>
        /// States 0 to 4 arrive as plain integers, so a value outside this list can still be cast
        /// to the enum without error.
        /// </summary>
        CameraAcquisitionAndPreviewTaskState_Idle = 0,
        
        CameraAcquisitionAndPreviewTaskState_Acquiring = 1,
        
        CameraAcquisitionAndPreviewTaskState_Preview = 2,
        
        CameraAcquisitionAndPreviewTaskState_Transferring = 3,
        
        CameraAcquisitionAndPreviewTaskState_AcquisitionStopping = 4,
    }
    
    /// <summary>
    /// Integer codes 0 to 4; a default-initialised field of this type reads as
    /// CameraExposureSettingsType_ExposureTime.
    /// </summary>
    public enum CameraExposureSettingsType {
        
        CameraExposureSettingsType_ExposureTime = 0,
        
        CameraExposureSettingsType_FrameTime = 1,
        
        CameraExposureSettingsType_ExposureAndFrameTime = 2,
        
        CameraExposureSettingsType_HDRExposureSettings = 3,
        
        CameraExposureSettingsType_FlucamAutoExposure = 4,
    }
    
    /// <summary>
    ///   Used to specifiy the method to be used to pad frames in filtered image series
    /// </summary>
    public enum CameraFilterMode {
        
        /// <summary>
        /// Zero is the default for any CameraFilterMode field, so an unset value reads as Off.
        /// </summary>
        CameraFilterMode_Off = 0,
        
        /// <summary>
        ///   Simple averaging
        /// </summary>
        CameraFilterMode_Average = 1,
        
        /// <summary>
        ///   Frames will be padded with 0s
        /// </summary>
        CameraFilterMode_Integrate = 2,
    }
    
    /// <summary>
    ///   The possible enumerations of the CameraFractionationType member on an ICameraContext2
    ///   interface.  
    /// </summary>
    public enum CameraFractionationType {
        
        /// <summary>
        ///   An equidistant fractionation with fixed sample points is requested
        /// </summary>
        CameraFractionationType_Equidistant = 0,
        
        /// <summary>
        ///   Sample start and end points are specified as an equidistant range
        /// </summary>
        CameraFractionationType_RangedEquidistant = 1,
        
        /// <summary>
        ///   a specific set of points are requested
        /// </summary>
        CameraFractionationType_Varidistant = 2,
        
        /// <summary>
        ///   An equidistant fractionation, on which the positions of the frames are synchronized with
        ///   the reset rows of the camera is requested.
        /// </summary>
        CameraFractionationType_Eer = 3,
    }
}

#pragma warning restore 1591
