#pragma warning disable 1591

namespace IomOpticsRCW
{

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

#if IOMOPTICS_STALE_SINK // an older sink and its delegates; IomOpticsRCW.2.cs and .3.cs hold the built ones
    /// <summary>
    /// Event delegate for BeamCurrentControl_AvailableChanged event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBeamCurrentControlEvents_AvailableChangedEventHandler();
    /// <summary>
    /// Event delegate for BeamCurrentControl_SetBeamCurrentSettled event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler([System.Runtime.InteropServices.In] System.Double fValue);
#endif

    /// <summary>
    /// Handler class for events from the IBeamCurrentControl object.
    /// </summary>
    internal sealed partial class IBeamCurrentControlEvents_EventProvider : IBeamCurrentControlEvents_Event, IDisposable
    {
        #region Constructor, Destructor

        /// <summary>
        /// The container is held only through a weak reference, so this provider does not keep the
        /// COM source alive. The cast throws if objSource does not expose connection points.
        /// </summary>
        public IBeamCurrentControlEvents_EventProvider(Object objSource)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)objSource, false);
#pragma warning restore CS0618 // Type or member is obsolete
        }

        public void Dispose()
        {
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (IBeamCurrentControlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
        }

        #endregion

        #region ProviderHelpers

        /// <summary>
        /// Initializes connection point object.
        /// </summary>
        private void Init()
        {
            // Called lazily by the first add_ call while the lock is held, and again after the
            // last handler is removed and the connection point released. The byte array is the IID
            // of the event interface passed to FindConnectionPoint. If the weakly held container
            // has already been collected, Target is null and the call throws.
            IConnectionPoint pCP = null;
            Guid iidGuid = new Guid(new System.Byte[16]{ 236, 114, 126,
                          104, 227, 224, 244, 78, 159, 19, 243, 85, 55, 133, 78,
                          219 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iidGuid, out pCP);
            this.m_ConnectionPoint = pCP;
            // A fresh list replaces any earlier one; handlers of both events share this single
            // list.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region IBeamCurrentControlEvents_Event Members

        public void add_AvailableChanged(IBeamCurrentControlEvents_AvailableChangedEventHandler value)
        {
            IBeamCurrentControlEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            // Locks on this instance, so subscribe and unsubscribe calls on the same provider
            // never interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBeamCurrentControlEvents_SinkHelper();
                cookie = 0;
                // Each subscription gets its own sink and its own Advise cookie, so subscribing
                // the same delegate twice yields two sinks. If Advise throws, the sink is never
                // added to the list.
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                // The delegate is set only after Advise returns, so a notification arriving in
                // between reaches a sink whose delegate is still null and is dropped.
                aSinkHelper.m_AvailableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose delegate equals value. An unknown delegate, or a call
        /// with no subscriptions, does nothing.
        /// </summary>
        public void remove_AvailableChanged(IBeamCurrentControlEvents_AvailableChangedEventHandler value)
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
                        IBeamCurrentControlEvents_SinkHelper aSinkHelper = (IBeamCurrentControlEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_AvailableChangedDelegate != null && (aSinkHelper.m_AvailableChangedDelegate.Equals(value) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // nCount was taken before RemoveAt, so nCount <= 1 means the list is
                            // now empty. Releasing the connection point and nulling both fields
                            // makes the next add_ call run Init again.
                            if (nCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // The break is required: after RemoveAt the list is one shorter than
                            // nCount, so continuing would skip an entry and finally index past its
                            // end.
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
        /// Same pattern as add_AvailableChanged; only the SetBeamCurrentSettled delegate is set on
        /// the new sink.
        /// </summary>
        public void add_SetBeamCurrentSettled(IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler value)
        {
            IBeamCurrentControlEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IBeamCurrentControlEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                aSinkHelper.m_SetBeamCurrentSettledDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only sinks carrying a SetBeamCurrentSettled delegate. The connection point is
        /// released only when no sink of either event remains.
        /// </summary>
        public void remove_SetBeamCurrentSettled(IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler value)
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
                        IBeamCurrentControlEvents_SinkHelper aSinkHelper = (IBeamCurrentControlEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_SetBeamCurrentSettledDelegate != null && (aSinkHelper.m_SetBeamCurrentSettledDelegate.Equals(value) == true))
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

#if IOMOPTICS_STALE_SINK
    /// <summary>
    /// Helper class to implement the IConnectionPoint sink interface.
    ///
    /// This COM object responds to one event interface.
    ///
    /// This class should not be marked as ComVisible.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IBeamCurrentControlEvents_SinkHelper : IBeamCurrentControlEvents
    {
        #region Constructor

        /// <summary>
        /// The cookie stays 0 until Advise assigns the real one.
        /// </summary>
        internal IBeamCurrentControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AvailableChangedDelegate = null;
            this.m_SetBeamCurrentSettledDelegate = null;
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Called by the COM source through the event interface. A sink forwards only if its
        /// delegate is set; add_ sets one delegate per sink, so the other event method on that sink
        /// does nothing.
        /// </summary>
        public void AvailableChanged()
        {
            if (this.m_AvailableChangedDelegate != null)
            {
                this.m_AvailableChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// fValue reaches the handler unchanged.
        /// </summary>
        public void SetBeamCurrentSettled([System.Runtime.InteropServices.In] System.Double fValue)
        {
            if (this.m_SetBeamCurrentSettledDelegate != null)
            {
                this.m_SetBeamCurrentSettledDelegate(fValue);
                return;
            }
        }

        #endregion
        #region Public Members

        /// <summary>
        /// Event delegate for BeamCurrentControl_AvailableChanged event.
        /// </summary>
        public IBeamCurrentControlEvents_AvailableChangedEventHandler m_AvailableChangedDelegate;
        /// <summary>
        /// Event delegate for BeamCurrentControl_SetBeamCurrentSettled event.
        /// </summary>
        public IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler m_SetBeamCurrentSettledDelegate;
        /// <summary>
        /// Connection cookie.
        /// </summary>
        public int m_dwCookie;

        #endregion
    }
#endif
}

#pragma warning restore 1591
