/*
 * Bridges COM connection-point events from acquisition service objects to ordinary .NET delegates.
 * Each sink helper implements one outgoing event interface and passes every callback to the
 * matching delegate it holds, skipping the call when that delegate is null. Each event provider
 * finds the connection point on a weakly held source object the first time a handler is added. It
 * then creates one sink helper per added handler, advises it and records the returned cookie.
 * Removing a handler unadvises its helper, and removing the last one releases the connection point
 * so the next add starts over. Add, remove and Dispose all lock on the provider instance, and the
 * connection point and helper list are always set and cleared together.
 */
namespace Iom4AcquisitionServiceRCW
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM sink for the protector event interface. ClassInterfaceType.None stops COM from getting a
    /// generated class interface, so the source sees only the implemented event interface. FHidden
    /// marks the type as hidden in type-library browsers. The provider creates one instance for
    /// each handler it adds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISuperXProtectorServiceEvents_SinkHelper : ISuperXProtectorServiceEvents
    {
        
        /// <summary>
        /// Handler this sink calls. The provider's add accessor assigns it only after Advise has
        /// returned, so a callback that arrives before then finds null and is dropped.
        /// </summary>
        public ISuperXProtectorServiceEvents_OverdoseLimiterStateChangedEventHandler m_OverdoseLimiterStateChangedDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. The provider passes it back to
        /// Unadvise when the handler is removed or the provider is disposed. It stays zero until
        /// Advise has returned.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source through the event interface. Passes the flag unchanged to the
        /// stored handler and does nothing when no handler is stored.
        /// </summary>
        public void OverdoseLimiterStateChanged(bool state)
        {
            if ((this.m_OverdoseLimiterStateChangedDelegate != null))
            {
                this.m_OverdoseLimiterStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks. It starts with no cookie and no
        /// handler; the provider fills in both.
        /// </summary>
        internal ISuperXProtectorServiceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OverdoseLimiterStateChangedDelegate = null;
        }
    }

    sealed partial class ISuperXProtectorServiceEvents_EventProvider : ISuperXProtectorServiceEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Source object held through a weak reference, so the provider does not keep it alive.
        /// Init reads Target and casts it, and that is the only use of the source after
        /// construction.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sink helpers for the handlers currently added, in add order. It is null whenever
        /// m_ConnectionPoint is null, because Init sets both and remove and Dispose clear both.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for the event interface. It is null before the first add, after the
        /// last handler is removed and after Dispose, and that null is how add knows to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for this event interface on the source object and starts
        /// an empty helper list. Only add calls it, while holding the provider lock and only when
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpGUID;
            // Interface identifier of the outgoing event interface, built from its sixteen bytes
            // and passed by reference to FindConnectionPoint.
            tmpGUID = new System.Guid(new byte[] {
                        222,
                        254,
                        155,
                        14,
                        162,
                        7,
                        38,
                        77,
                        173,
                        152,
                        97,
                        168,
                        28,
                        195,
                        195,
                        169});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGUID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A fresh list replaces any earlier one, so the list and the connection point are
            // always created together.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Exposes the COM callback as a .NET event. Each add creates its own sink and its own
        /// Advise registration, so a handler added twice is advised twice and needs two removes.
        /// </summary>
        public event ISuperXProtectorServiceEvents_OverdoseLimiterStateChangedEventHandler OverdoseLimiterStateChanged
        {
            add
            {
                // Records whether Monitor.Enter actually took the lock, so the finally block calls
                // Exit only on a lock that is held.
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Reached on the first add after construction, after the last remove or after
                    // Dispose; the connection point is looked up again.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    ISuperXProtectorServiceEvents_SinkHelper tmpSinkHelper;
                    tmpSinkHelper = new ISuperXProtectorServiceEvents_SinkHelper();
                    int tmpCookie;
                    tmpCookie = 0;
                    // Registers the new sink with the COM source; the returned cookie identifies
                    // this one registration. If Advise throws, the sink never gets the handler and
                    // is not kept in the list.
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The handler is attached after Advise, so the sink's cookie and handler stay
                    // paired. A null value is stored as is, and the sink then ignores callbacks.
                    tmpSinkHelper.m_OverdoseLimiterStateChangedDelegate = value;
                    // Kept in the list so remove can find it by handler and Dispose can unadvise
                    // it.
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Finds the first sink whose handler equals value, unadvises it and drops it. Example:
            // after adding A and then B, the list is [sA, sB]. Removing B sees a count of 2,
            // matches index 1, unadvises sB and breaks, leaving [sA]. Removing A then sees a count
            // of 1, unadvises sA and also releases the connection point. A value that matches no
            // sink, or a remove before any add, changes nothing.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // A null list means nothing is subscribed, so there is nothing to remove.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int tmpCount;
                        // The count is captured before the loop. After a RemoveAt it serves only
                        // to decide whether this was the last sink, and the loop always breaks
                        // right after a removal.
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        int tmpIndex;
                        for (tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                        {
                            ISuperXProtectorServiceEvents_SinkHelper tmpSink;
                            tmpSink = ((ISuperXProtectorServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                            // Delegate.Equals matches on method and target, so a different
                            // delegate instance wrapping the same method on the same object still
                            // matches. Sinks holding a null handler never match.
                            if (((tmpSink.m_OverdoseLimiterStateChangedDelegate != null) 
                                        && tmpSink.m_OverdoseLimiterStateChangedDelegate.Equals(value)))
                            {
                                // The sink leaves the list before Unadvise. If Unadvise throws,
                                // the entry is already gone, and the finally block still releases
                                // the lock.
                                this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                this.m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                                // More than one sink before this removal means others remain
                                // advised on the connection point, so it stays in use.
                                if ((tmpCount > 1))
                                {
                                    break;
                                }
                                // The removed sink was the only one. The connection point's COM
                                // reference is released and both fields are cleared, so the next
                                // add runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        }
        
        /// <summary>
        /// The cast to IConnectionPointContainer happens here. A source without that interface
        /// therefore fails at construction rather than at the first add.
        /// </summary>
        public ISuperXProtectorServiceEvents_EventProvider(object objSourceObject)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSourceObject)), false);
        }

        /// <summary>
        /// Unadvises every remaining sink, releases the connection point and clears both fields. A
        /// second call, or a call when no handler was ever added, skips all of that because
        /// m_ConnectionPoint is null.
        /// </summary>
        public void Dispose()
        {
            // Locks on the same object as the add and remove accessors, so Dispose cannot
            // interleave with a subscription change.
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is non-null here because it is null only together with
                    // m_ConnectionPoint.
                    foreach (ISuperXProtectorServiceEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Tells the garbage collector not to run a finalizer for this object, since its COM
            // registrations have already been dropped.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the detector's auto-connect event. It has the same shape as the protector sink: one
    /// instance per added handler, and COM sees it only through its event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISuperXDetectorServiceEvents_SinkHelper : ISuperXDetectorServiceEvents
    {
        
        /// <summary>
        /// Receives the isEnabled flag. It stays null until the provider's add has advised this
        /// sink.
        /// </summary>
        public ISuperXDetectorServiceEvents_IsAutoConnectEnabledStateChangedEventHandler m_IsAutoConnectEnabledStateChangedDelegate;
        
        /// <summary>
        /// Advise cookie that Unadvise needs in order to end this sink's registration.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// COM callback that passes isEnabled to the stored handler, if there is one.
        /// </summary>
        public void IsAutoConnectEnabledStateChanged(bool isEnabled)
        {
            if ((this.m_IsAutoConnectEnabledStateChangedDelegate != null))
            {
                this.m_IsAutoConnectEnabledStateChangedDelegate(isEnabled);
            }
        }

        internal ISuperXDetectorServiceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_IsAutoConnectEnabledStateChangedDelegate = null;
        }
    }

    sealed partial class ISuperXDetectorServiceEvents_EventProvider : ISuperXDetectorServiceEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Weak reference to the detector source, read only in Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Helpers for the added auto-connect handlers. It is null exactly when m_ConnectionPoint
        /// is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from add, while the lock is held and no connection point exists.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpGUID;
            // Sixteen-byte identifier of the detector event interface, passed to
            // FindConnectionPoint.
            tmpGUID = new System.Guid(new byte[] {
                        222,
                        54,
                        154,
                        244,
                        43,
                        76,
                        159,
                        75,
                        189,
                        157,
                        125,
                        89,
                        110,
                        101,
                        94,
                        218});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGUID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add advises a new sink, and each remove undoes one add for an equal handler.
        /// </summary>
        public event ISuperXDetectorServiceEvents_IsAutoConnectEnabledStateChangedEventHandler IsAutoConnectEnabledStateChanged
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Reconnects lazily after the last handler has been removed or after Dispose.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    ISuperXDetectorServiceEvents_SinkHelper tmpSinkHelper;
                    tmpSinkHelper = new ISuperXDetectorServiceEvents_SinkHelper();
                    int tmpCookie;
                    tmpCookie = 0;
                    // Advise runs before the handler and list entry are stored, so a failed Advise
                    // leaves only the state created by Init.
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_IsAutoConnectEnabledStateChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int tmpCount;
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        int tmpIndex;
                        for (tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                        {
                            ISuperXDetectorServiceEvents_SinkHelper tmpSink;
                            tmpSink = ((ISuperXDetectorServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                            // The first sink whose handler equals value is the one removed. Later
                            // duplicates of the same handler stay advised.
                            if (((tmpSink.m_IsAutoConnectEnabledStateChangedDelegate != null) 
                                        && tmpSink.m_IsAutoConnectEnabledStateChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                this.m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                                // A count above one means other sinks still use the connection
                                // point, so only this one is unadvised.
                                if ((tmpCount > 1))
                                {
                                    break;
                                }
                                // The last sink is gone, so the connection point and the list are
                                // dropped together.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        }
        
        /// <summary>
        /// Throws at construction if the source cannot be cast to IConnectionPointContainer.
        /// </summary>
        public ISuperXDetectorServiceEvents_EventProvider(object objSourceObject)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSourceObject)), false);
        }

        /// <summary>
        /// Same teardown as the other providers: unadvise all, release, clear. Repeat calls do
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Unadvises each cookie in add order before the connection point is released.
                    foreach (ISuperXDetectorServiceEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for calibration-state changes of the insert position. It passes the
    /// SuperXSegmentInsertPositionCalibrationState value on unchanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISuperXSegmentServiceEvents_SinkHelper : ISuperXSegmentServiceEvents
    {
        
        /// <summary>
        /// Target of the state callback. It stays null until the provider's add assigns it after
        /// Advise.
        /// </summary>
        public ISuperXSegmentServiceEvents_InsertPositionCalibrationStateChangedEventHandler m_InsertPositionCalibrationStateChangedDelegate;
        
        /// <summary>
        /// Registration cookie from Advise, later given to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes state to the handler; the callback is dropped when no handler is set.
        /// </summary>
        public void InsertPositionCalibrationStateChanged(SuperXSegmentInsertPositionCalibrationState state)
        {
            if ((this.m_InsertPositionCalibrationStateChangedDelegate != null))
            {
                this.m_InsertPositionCalibrationStateChangedDelegate(state);
            }
        }

        internal ISuperXSegmentServiceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_InsertPositionCalibrationStateChangedDelegate = null;
        }
    }

    sealed partial class ISuperXSegmentServiceEvents_EventProvider : ISuperXSegmentServiceEvents_Event, IDisposable
    {
        
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Created in Init and nulled together with m_ConnectionPoint, like the other providers'
        /// lists.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpGUID;
            // Sixteen-byte identifier of the segment event interface, passed to
            // FindConnectionPoint.
            tmpGUID = new System.Guid(new byte[] {
                        100,
                        142,
                        51,
                        161,
                        100,
                        63,
                        21,
                        69,
                        149,
                        184,
                        239,
                        187,
                        2,
                        22,
                        221,
                        34});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGUID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every add gets its own sink and cookie; every remove takes away one matching sink.
        /// </summary>
        public event ISuperXSegmentServiceEvents_InsertPositionCalibrationStateChangedEventHandler InsertPositionCalibrationStateChanged
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // No connection point yet, or it was released by the last remove or by
                    // Dispose, so Init looks it up again.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    ISuperXSegmentServiceEvents_SinkHelper tmpSinkHelper;
                    tmpSinkHelper = new ISuperXSegmentServiceEvents_SinkHelper();
                    int tmpCookie;
                    tmpCookie = 0;
                    // The cookie from this call is what remove and Dispose later hand to Unadvise.
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_InsertPositionCalibrationStateChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int tmpCount;
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        int tmpIndex;
                        for (tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                        {
                            ISuperXSegmentServiceEvents_SinkHelper tmpSink;
                            tmpSink = ((ISuperXSegmentServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                            // Matches by Delegate.Equals; a value equal to no stored handler
                            // leaves everything unchanged.
                            if (((tmpSink.m_InsertPositionCalibrationStateChangedDelegate != null) 
                                        && tmpSink.m_InsertPositionCalibrationStateChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                this.m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                                // Other sinks remain, so the connection point is kept.
                                if ((tmpCount > 1))
                                {
                                    break;
                                }
                                // That was the only sink: the COM reference is released, and both
                                // fields are cleared so a later add starts afresh.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        }
        
        /// <summary>
        /// The source is kept only weakly, and the cast here rejects objects lacking
        /// IConnectionPointContainer.
        /// </summary>
        public ISuperXSegmentServiceEvents_EventProvider(object objSourceObject)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSourceObject)), false);
        }

        /// <summary>
        /// Ends every remaining registration and releases the connection point under the provider
        /// lock; it does nothing when nothing is connected.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (ISuperXSegmentServiceEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the auto-shutter enabled flag, one instance per handler added through the shutter
    /// provider.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISuperXShutterServiceEvents_SinkHelper : ISuperXShutterServiceEvents
    {
        
        /// <summary>
        /// Handler for the flag change. It is null until assigned after Advise, and null means
        /// callbacks are ignored.
        /// </summary>
        public ISuperXShutterServiceEvents_IsAutoShutterEnabledChangedEventHandler m_IsAutoShutterEnabledChangedDelegate;
        
        /// <summary>
        /// Cookie that identifies this sink's Advise registration.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes isEnabled through unchanged when a handler is stored.
        /// </summary>
        public void IsAutoShutterEnabledChanged(bool isEnabled)
        {
            if ((this.m_IsAutoShutterEnabledChangedDelegate != null))
            {
                this.m_IsAutoShutterEnabledChangedDelegate(isEnabled);
            }
        }

        internal ISuperXShutterServiceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_IsAutoShutterEnabledChangedDelegate = null;
        }
    }

    sealed partial class ISuperXShutterServiceEvents_EventProvider : ISuperXShutterServiceEvents_Event, IDisposable
    {
        
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Current shutter sinks; it exists exactly while m_ConnectionPoint is set.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpGUID;
            // Sixteen-byte identifier of the shutter event interface, passed to
            // FindConnectionPoint.
            tmpGUID = new System.Guid(new byte[] {
                        195,
                        65,
                        78,
                        171,
                        201,
                        145,
                        25,
                        76,
                        173,
                        215,
                        77,
                        225,
                        65,
                        134,
                        16,
                        10});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGUID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adding creates and advises a new sink; removing unadvises the first sink holding an
        /// equal handler.
        /// </summary>
        public event ISuperXShutterServiceEvents_IsAutoShutterEnabledChangedEventHandler IsAutoShutterEnabledChanged
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Lazily connects on the first add, and again after the connection point has
                    // been released.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    ISuperXShutterServiceEvents_SinkHelper tmpSinkHelper;
                    tmpSinkHelper = new ISuperXShutterServiceEvents_SinkHelper();
                    int tmpCookie;
                    tmpCookie = 0;
                    // The sink is advised before the handler is stored, so a callback during this
                    // window is ignored by the sink.
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_IsAutoShutterEnabledChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int tmpCount;
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        int tmpIndex;
                        for (tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                        {
                            ISuperXShutterServiceEvents_SinkHelper tmpSink;
                            tmpSink = ((ISuperXShutterServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                            // Only a non-null handler equal to value matches.
                            if (((tmpSink.m_IsAutoShutterEnabledChangedDelegate != null) 
                                        && tmpSink.m_IsAutoShutterEnabledChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                this.m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                                // Break with the connection point still held while other sinks
                                // remain.
                                if ((tmpCount > 1))
                                {
                                    break;
                                }
                                // Releases the COM reference when the last shutter sink is
                                // removed.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        }
        
        /// <summary>
        /// The weak reference does not keep the shutter source alive; the cast fails here for a
        /// source without IConnectionPointContainer.
        /// </summary>
        public ISuperXShutterServiceEvents_EventProvider(object objSourceObject)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSourceObject)), false);
        }

        /// <summary>
        /// Disposing twice is harmless, because the second call finds m_ConnectionPoint null.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (ISuperXShutterServiceEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for scan-alignment change notifications, one per handler added through the provider.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IScanAlignmentsEvents_SinkHelper : IScanAlignmentsEvents
    {

        /// <summary>
        /// Parameterless handler, null until the provider assigns it after Advise.
        /// </summary>
        public IScanAlignmentsEvents_OnScanAlignmentChangedEventHandler m_OnScanAlignmentChangedDelegate;

        /// <summary>
        /// Advise cookie used when this sink is unadvised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The callback carries no data; the handler learns only that a change happened, and
        /// nothing runs when no handler is stored.
        /// </summary>
        public void OnScanAlignmentChanged()
        {
            if ((this.m_OnScanAlignmentChangedDelegate != null))
            {
                this.m_OnScanAlignmentChangedDelegate();
            }
        }

        internal IScanAlignmentsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnScanAlignmentChangedDelegate = null;
        }
    }

    sealed partial class IScanAlignmentsEvents_EventProvider : IScanAlignmentsEvents_Event, IDisposable
    {

        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Scan-alignment sinks in add order; null whenever there is no connection point.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpGUID;
            // Sixteen-byte identifier of the scan-alignment event interface, passed to
            // FindConnectionPoint.
            tmpGUID = new System.Guid(new byte[] {
                        21,
                        254,
                        82,
                        122,
                        160,
                        238,
                        43,
                        79,
                        141,
                        201,
                        75,
                        59,
                        129,
                        233,
                        191,
                        39});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGUID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Same subscription scheme as the other providers: one sink and one cookie per add,
        /// serialized by the provider lock.
        /// </summary>
        public event IScanAlignmentsEvents_OnScanAlignmentChangedEventHandler OnScanAlignmentChanged
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Init runs under the lock, so concurrent adds cannot both look up the
                    // connection point.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IScanAlignmentsEvents_SinkHelper tmpSinkHelper;
                    tmpSinkHelper = new IScanAlignmentsEvents_SinkHelper();
                    int tmpCookie;
                    tmpCookie = 0;
                    // Registers the sink; the cookie is stored before the sink is added to the
                    // list.
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnScanAlignmentChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int tmpCount;
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        int tmpIndex;
                        for (tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                        {
                            IScanAlignmentsEvents_SinkHelper tmpSink;
                            tmpSink = ((IScanAlignmentsEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                            // The first sink holding an equal handler is removed; others with the
                            // same handler remain advised.
                            if (((tmpSink.m_OnScanAlignmentChangedDelegate != null) 
                                        && tmpSink.m_OnScanAlignmentChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                this.m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                                // Keep the connection point while other sinks still depend on it.
                                if ((tmpCount > 1))
                                {
                                    break;
                                }
                                // Last sink removed: release the connection point and reset both
                                // fields so add reconnects.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        }

        /// <summary>
        /// Stores the source weakly after casting it to IConnectionPointContainer.
        /// </summary>
        public IScanAlignmentsEvents_EventProvider(object objSourceObject)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSourceObject)), false);
        }

        /// <summary>
        /// Unadvises all scan-alignment sinks, then releases and clears; it is a no-op when nothing
        /// is connected.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IScanAlignmentsEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the calibration event interface, which has four callbacks. It holds one cookie, so
    /// a single Advise registration of this sink covers all four.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICalibrationEvents_SinkHelper : ICalibrationEvents
    {
        
        /// <summary>
        /// Receives new calibration status values. Each of the four handlers is independent, so a
        /// null one only silences its own callback.
        /// </summary>
        public ICalibrationEvents_StatusChangedEventHandler m_StatusChangedDelegate;
        
        /// <summary>
        /// Receives progress values exactly as the source sends them; no range is checked here.
        /// </summary>
        public ICalibrationEvents_ProgressChangedEventHandler m_ProgressChangedDelegate;
        
        /// <summary>
        /// Receives progress text as sent, which may include null.
        /// </summary>
        public ICalibrationEvents_ProgressInfoChangedEventHandler m_ProgressInfoChangedDelegate;
        
        /// <summary>
        /// Receives precondition status info objects as sent.
        /// </summary>
        public ICalibrationEvents_PreconditionStatusChangedEventHandler m_PreconditionStatusChangedDelegate;
        
        /// <summary>
        /// Cookie of this sink's Advise registration, shared by all four callbacks.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes newStatus on when a status handler is set.
        /// </summary>
        public void StatusChanged(CalibrationStatus newStatus)
        {
            if ((this.m_StatusChangedDelegate != null))
            {
                this.m_StatusChangedDelegate(newStatus);
            }
        }
        
        /// <summary>
        /// Passes progress on unchanged when a progress handler is set.
        /// </summary>
        public void ProgressChanged(int progress)
        {
            if ((this.m_ProgressChangedDelegate != null))
            {
                this.m_ProgressChangedDelegate(progress);
            }
        }
        
        /// <summary>
        /// Passes progressInfo on unchanged when a progress-info handler is set.
        /// </summary>
        public void ProgressInfoChanged(string progressInfo)
        {
            if ((this.m_ProgressInfoChangedDelegate != null))
            {
                this.m_ProgressInfoChangedDelegate(progressInfo);
            }
        }
        
        /// <summary>
        /// Passes statusInfo on when a precondition handler is set.
        /// </summary>
        public void PreconditionStatusChanged(CalibrationPreconditionStatusInfo statusInfo)
        {
            if ((this.m_PreconditionStatusChangedDelegate != null))
            {
                this.m_PreconditionStatusChangedDelegate(statusInfo);
            }
        }

        /// <summary>
        /// All four handlers start null, so every callback is ignored until its handler is
        /// assigned.
        /// </summary>
        internal ICalibrationEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StatusChangedDelegate = null;
            this.m_ProgressChangedDelegate = null;
            this.m_ProgressInfoChangedDelegate = null;
            this.m_PreconditionStatusChangedDelegate = null;
        }
    }
}
