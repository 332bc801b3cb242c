/*
 * Bridges the five biprism notifications of a COM connection point to .NET delegates. The provider
 * is built on the source object, looks up its connection point the first time any add_ method
 * runs, then creates one sink per subscribed delegate, advising it and keeping it with its cookie
 * in a single list shared by all five events. The matching remove_ method unadvises one sink and,
 * when the list empties, releases the connection point so the next add_ starts over; Dispose
 * unadvises every remaining sink. All these paths synchronize on the provider instance.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Event delegate for BiprismStateChangedEventHandler event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBiprismEvents_BiprismStateChangedEventHandler([System.Runtime.InteropServices.In] enBiprismState eState);
    /// <summary>
    /// Event delegate for BiprismVoltageStateChangedEventHandler event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBiprismEvents_BiprismVoltageStateChangedEventHandler([System.Runtime.InteropServices.In] enBiprismVoltageState eState);
    /// <summary>
    /// Event delegate for BiprismVoltageChangedEventHandler event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBiprismEvents_BiprismVoltageChangedEventHandler([System.Runtime.InteropServices.In] double aVal);
    /// <summary>
    /// Event delegate for BiprismRotationStateChangedEventHandler event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBiprismEvents_BiprismRotationStateChangedEventHandler([System.Runtime.InteropServices.In] enBiprismRotationState eState);
    /// <summary>
    /// Event delegate for BiprismRotationChangedEventHandler event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBiprismEvents_BiprismRotationChangedEventHandler([System.Runtime.InteropServices.In] double aVal);

    /// <summary>
    /// Handler class for events from the IBiprism object.
    /// </summary>
    internal sealed partial class IBiprismEvents_EventProvider : IBiprismEvents_Event, IDisposable
    {
        #region Constructor, Destructor

        /// <summary>
        /// Only a weak reference to the source is stored, so the provider does not keep the COM
        /// object alive; the cast throws InvalidCastException if objSource does not support
        /// connection points, and nothing else is set up until the first subscription.
        /// </summary>
        public IBiprismEvents_EventProvider(Object objSource)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // The false argument makes this a short weak reference, so Target turns null as soon
            // as the source is collected.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)objSource, false);
#pragma warning restore CS0618 // Type or member is obsolete
        }

        /// <summary>
        /// Disconnects every subscription at once: each listed sink is unadvised with its cookie,
        /// then the connection point is released and both fields are nulled, so a later add_ call
        /// would run Init again.
        /// </summary>
        public void Dispose()
        {
			// lock(this) takes the same monitor that the add_ and remove_ methods enter with
			// Monitor.Enter(this), so Dispose cannot run in the middle of a subscription change.
			lock (this)
			{
				// Init sets the connection point and the list together and every clearing path
				// nulls both, so a non-null connection point means the list below is non-null.
				if (this.m_ConnectionPoint != null)
				{
					// If one Unadvise throws, the rest stay advised and neither field is cleared.
					foreach (IBiprismEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// Drops this wrapper's reference to the connection point that
					// FindConnectionPoint returned.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			// A second Dispose finds a null connection point and only repeats this call.
			System.GC.SuppressFinalize(this);
        }

        #endregion

        #region ProviderHelpers

        /// <summary>
        /// Initializes connection point object.
        /// </summary>
        private void Init()
        {
            // Runs only from an add_ method while the monitor is held and m_ConnectionPoint is
            // null, so each connect cycle looks up the connection point once.
            IConnectionPoint pCP = null;
            // The sixteen bytes form the IID of the event interface requested from the container.
            // If the source has been collected, Target is null and the call throws
            // NullReferenceException before either field changes.
            Guid iidGuid = new Guid(new System.Byte[16]{ 128, 74, 116, 150,
                          3, 6, 199, 79, 156, 35, 247, 239, 37, 161, 27, 12 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iidGuid, out pCP);
            // The connection point and the new list are set together here and cleared together by
            // remove_ and Dispose, so either both fields are null or neither is.
            this.m_ConnectionPoint = pCP;
            // Sinks for all five events go into this one list, which is why a remove_ call counts
            // sinks of every event when deciding whether the list is empty.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region IBiprismEvents_Event Members

        /// <summary>
        /// Subscribes value by connecting a new sink: the connection point is set up on first use,
        /// the sink is advised, and it is stored with its cookie so the matching remove_ or Dispose
        /// can disconnect it. Adding the same delegate twice advises two separate sinks.
        /// </summary>
        public void add_BiprismStateChanged(IBiprismEvents_BiprismStateChangedEventHandler value)
        {
            IBiprismEvents_SinkHelper aSinkHelper;
            // Advise writes the connection cookie here; it is the only handle Unadvise accepts
            // later.
            int cookie;
                        
            // The finally block below always releases this monitor, even when Init or Advise
            // throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means either no subscription yet or that the last one
                // was removed, so Init connects afresh.
                if (this.m_ConnectionPoint == null)
                {
                    // If Init throws, nothing is added and the exception reaches the caller after
                    // the lock is released.
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBiprismEvents_SinkHelper();
                cookie = 0;
                // The COM source calls this sink's methods directly on each notification. If
                // Advise throws, the sink is neither kept nor given a delegate.
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                // Stored on the sink because remove_ and Dispose read it from there to unadvise
                // this exact connection.
                aSinkHelper.m_dwCookie = cookie;
                // Set after Advise returns, so a notification arriving before this line finds the
                // field null and is ignored. Only this one field is set, so the sink ignores the
                // other four notifications.
                aSinkHelper.m_BiprismStateChangedDelegate = value;
                // Added last, so the list holds only sinks that were advised successfully; list
                // order decides which sink a remove_ call finds first.
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans the shared list for the first sink whose state delegate equals value (same target
        /// and method) and removes only that one, so a delegate added twice needs two remove_
        /// calls; an unknown delegate, or a call with nothing subscribed, changes nothing.
        /// </summary>
        public void remove_BiprismStateChanged(IBiprismEvents_BiprismStateChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add_ and after the last removal or Dispose,
                // leaving nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the handler index.
                    int nCount = m_aEventSinkHelpers.Count;
                    // nCount is read once before the loop; this holds only because the loop exits
                    // right after the single RemoveAt.
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        // Verify if event match.
                        IBiprismEvents_SinkHelper aSinkHelper = (IBiprismEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        // Sinks made for the other four events have a null state delegate and are
                        // skipped, and the null check keeps Equals from being called on null.
                        if (aSinkHelper.m_BiprismStateChangedDelegate != null && (aSinkHelper.m_BiprismStateChangedDelegate.Equals(value) == true))
                        {
                            // The entry leaves the list before Unadvise; if Unadvise throws, the
                            // sink is already gone from the list and the connection point stays
                            // held.
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            // Uses the cookie Advise returned for this sink, so every other sink
                            // keeps its connection.
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // nCount counts the list before the removal, so nCount <= 1 means this
                            // was the last sink of any of the five events. Example: with one state
                            // handler and one voltage handler, nCount is 2 and the connection
                            // point is kept for the voltage handler.
                            if (nCount <= 1)
                            {
                                // Releasing and nulling both fields returns the provider to its
                                // unconnected state, so the next add_ call runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stopping here also avoids indexing past the end of the list, which
                            // is now one shorter than nCount.
                            break; // exit for loop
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
        /// Same steps as add_BiprismStateChanged, with value stored in the voltage-state field of
        /// its own new sink; that sink still receives every notification but forwards only this
        /// one.
        /// </summary>
        public void add_BiprismVoltageStateChanged(IBiprismEvents_BiprismVoltageStateChangedEventHandler value)
        {
            IBiprismEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBiprismEvents_SinkHelper();
                cookie = 0;
                // Each add_ advises a separate sink, so three subscribers across these events mean
                // three connections on the source, each with its own cookie.
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise, so this sink's voltage-state method ignores anything sent
                // before this line.
                aSinkHelper.m_BiprismVoltageStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only sinks whose voltage-state delegate is set, by delegate equality, and
        /// removes the first match; the connection point is released only when that sink was the
        /// last of any event.
        /// </summary>
        public void remove_BiprismVoltageStateChanged(IBiprismEvents_BiprismVoltageStateChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Find the handler index.
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        // Verify if event match.
                        IBiprismEvents_SinkHelper aSinkHelper = (IBiprismEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        // Example: a state sink at index 0 and a voltage-state sink at index 1;
                        // index 0 fails the null check, index 1 matches, nCount is 2, so the sink
                        // is unadvised but the connection point is kept.
                        if (aSinkHelper.m_BiprismVoltageStateChangedDelegate != null && (aSinkHelper.m_BiprismVoltageStateChangedDelegate.Equals(value) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break; // exit for loop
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
        /// Subscribes a handler for the double voltage value with the same connect-on-first-use,
        /// one-sink-per-handler steps as the other add_ methods.
        /// </summary>
        public void add_BiprismVoltageChanged(IBiprismEvents_BiprismVoltageChangedEventHandler value)
        {
            IBiprismEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs here only if no sink of any biprism event is connected; a connection
                // opened by another event's add_ is reused.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBiprismEvents_SinkHelper();
                cookie = 0;
                // Called while the monitor is held, so a concurrent remove_ cannot release the
                // connection point between the Init check and this call.
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_BiprismVoltageChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose voltage-value delegate equals value; other sinks holding an
        /// equal delegate stay connected.
        /// </summary>
        public void remove_BiprismVoltageChanged(IBiprismEvents_BiprismVoltageChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Find the handler index.
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        // Verify if event match.
                        IBiprismEvents_SinkHelper aSinkHelper = (IBiprismEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_BiprismVoltageChangedDelegate != null && (aSinkHelper.m_BiprismVoltageChangedDelegate.Equals(value) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // Example: two voltage handlers and nothing else give nCount 2, so
                            // removing one keeps the connection point; removing the second then
                            // sees nCount 1 and releases it.
                            if (nCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break; // exit for loop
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
        /// Same pattern for rotation-state notifications; value goes into the rotation-state field
        /// of a new sink only after Advise returns.
        /// </summary>
        public void add_BiprismRotationStateChanged(IBiprismEvents_BiprismRotationStateChangedEventHandler value)
        {
            IBiprismEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    // Init also replaces the sink list; no sinks can be lost here, because the
                    // list is only dropped together with the connection point.
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBiprismEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_BiprismRotationStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as the other remove_ methods, matching each sink's rotation-state delegate.
        /// </summary>
        public void remove_BiprismRotationStateChanged(IBiprismEvents_BiprismRotationStateChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Find the handler index.
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        // Verify if event match.
                        IBiprismEvents_SinkHelper aSinkHelper = (IBiprismEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_BiprismRotationStateChangedDelegate != null && (aSinkHelper.m_BiprismRotationStateChangedDelegate.Equals(value) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break; // exit for loop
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
        /// Subscribes a handler for the double rotation value; as in every add_ here, a failure in
        /// Init or Advise leaves the list unchanged and the monitor released.
        /// </summary>
        public void add_BiprismRotationChanged(IBiprismEvents_BiprismRotationChangedEventHandler value)
        {
            IBiprismEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBiprismEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                // This sink forwards only BiprismRotationChanged; its other four methods see null
                // fields and do nothing.
                aSinkHelper.m_BiprismRotationChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose rotation-value delegate equals value; if that was the last
        /// sink in the list, the connection point is released too.
        /// </summary>
        public void remove_BiprismRotationChanged(IBiprismEvents_BiprismRotationChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Find the handler index.
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        // Verify if event match.
                        IBiprismEvents_SinkHelper aSinkHelper = (IBiprismEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_BiprismRotationChangedDelegate != null && (aSinkHelper.m_BiprismRotationChangedDelegate.Equals(value) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break; // exit for loop
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Local Objects

        /// <summary>
        /// Contains the connection point for the event provider.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Contains a weak reference to the connection point container (ie, the owner of the events).
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Collection of event handler helpers.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        #endregion
    }

    /// <summary>
    /// Helper class to implement the IConnectionPoint sink interface.
    ///
    /// This COM object responds to one event interface.
    ///
    /// This class should not be marked as ComVisible.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IBiprismEvents_SinkHelper : IBiprismEvents
    {
        #region Constructor

        /// <summary>
        /// The constructor is internal, so sinks are created only inside this assembly; the add_
        /// method that creates one sets the cookie after Advise and exactly one of these five
        /// fields.
        /// </summary>
        internal IBiprismEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BiprismStateChangedDelegate = null;
            this.m_BiprismVoltageStateChangedDelegate = null;
            this.m_BiprismVoltageChangedDelegate = null;
            this.m_BiprismRotationStateChangedDelegate = null;
            this.m_BiprismRotationChangedDelegate = null;
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Called by the COM source on each state change; it forwards only if this sink came from
        /// add_BiprismStateChanged, otherwise the field is null and the call does nothing.
        /// </summary>
        public void BiprismStateChanged(enBiprismState eState)
        {
            if (this.m_BiprismStateChangedDelegate != null)
            {
                this.m_BiprismStateChangedDelegate(eState);
                return;
            }
        }

        /// <summary>
        /// Forwards eState unchanged to the voltage-state handler, if this sink holds one.
        /// </summary>
        public void BiprismVoltageStateChanged(enBiprismVoltageState eState)
        {
            if (this.m_BiprismVoltageStateChangedDelegate != null)
            {
                this.m_BiprismVoltageStateChangedDelegate(eState);
                return;
            }
        }

        /// <summary>
        /// aVal reaches the handler unchanged; with no handler on this sink the value is dropped.
        /// </summary>
        public void BiprismVoltageChanged(double aVal)
        {
            if (this.m_BiprismVoltageChangedDelegate != null)
            {
                this.m_BiprismVoltageChangedDelegate(aVal);
                return;
            }
        }

        /// <summary>
        /// Forwards eState only when this sink was created for rotation-state changes.
        /// </summary>
        public void BiprismRotationStateChanged(enBiprismRotationState eState)
        {
            if (this.m_BiprismRotationStateChangedDelegate != null)
            {
                this.m_BiprismRotationStateChangedDelegate(eState);
                return;
            }
        }

        /// <summary>
        /// aVal is passed on as is to a rotation-value handler, if this sink has one.
        /// </summary>
        public void BiprismRotationChanged(double aVal)
        {
            if (this.m_BiprismRotationChangedDelegate != null)
            {
                this.m_BiprismRotationChangedDelegate(aVal);
                return;
            }
        }

        #endregion
        #region Public Members

        /// <summary>
        /// Event delegate for BiprismStateChangedEventHandler event.
        /// </summary>
        public IBiprismEvents_BiprismStateChangedEventHandler m_BiprismStateChangedDelegate;
        /// <summary>
        /// Event delegate for BiprismVoltageStateChangedEventHandler event.
        /// </summary>
        public IBiprismEvents_BiprismVoltageStateChangedEventHandler m_BiprismVoltageStateChangedDelegate;
        /// <summary>
        /// Event delegate for BiprismVoltageChangedEventHandler event.
        /// </summary>
        public IBiprismEvents_BiprismVoltageChangedEventHandler m_BiprismVoltageChangedDelegate;
        /// <summary>
        /// Event delegate for BiprismRotationStateChangedEventHandler event.
        /// </summary>
        public IBiprismEvents_BiprismRotationStateChangedEventHandler m_BiprismRotationStateChangedDelegate;
        /// <summary>
        /// Event delegate for BiprismRotationChangedEventHandler event.
        /// </summary>
        public IBiprismEvents_BiprismRotationChangedEventHandler m_BiprismRotationChangedDelegate;
        /// <summary>
        /// Connection cookie.
        /// </summary>
        public int m_dwCookie;

        #endregion
    }
}

#pragma warning restore 1591
