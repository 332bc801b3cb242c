/*
 * Connects the single chromatic aberration coefficient notification of a COM object to .NET
 * handlers. Subscribing looks up the object's connection point on first use and advises a new sink
 * holding the handler and its cookie; unsubscribing unadvises the first sink with an equal handler
 * and releases the connection point once none remain. Dispose unadvises all remaining sinks at
 * once, and every path locks the provider instance.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Event delegate for ProjectionSystemProperties_ChromaticAberrationCoefficientChanged event.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public delegate void IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler();

    /// <summary>
    /// Handler class for events from the IProjectionSystemProperties object.
    /// </summary>
    internal sealed partial class IProjectionSystemPropertiesEvents_EventProvider : IProjectionSystemPropertiesEvents_Event, IDisposable
    {
        #region Constructor, Destructor

        public IProjectionSystemPropertiesEvents_EventProvider(Object objSource)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Only a weak reference is kept, so the provider does not keep the COM object alive; a
            // source without connection point support fails this cast at once.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)objSource, false);
#pragma warning restore CS0618 // Type or member is obsolete
        }

        public void Dispose()
        {
			// Same monitor as the add_ and remove_ methods, which enter it with
			// Monitor.Enter(this).
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					// Each listed sink is unadvised with its own cookie before the connection
					// point is released; with a single event, each listed sink holds one handler.
					foreach (IProjectionSystemPropertiesEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
            IConnectionPoint pCP = null;
            // The bytes give the IID of the event interface requested from the container. If the
            // weakly held source has been collected, Target is null and the call throws before
            // either field changes.
            Guid iidGuid = new Guid(new System.Byte[16]{ 52, 190, 28, 197,
                          112, 183, 220, 64, 162, 133, 29, 210, 61, 71, 13, 150 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iidGuid, out pCP);
            this.m_ConnectionPoint = pCP;
            // Set together with m_ConnectionPoint and cleared together with it, so the two fields
            // are either both null or both set.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region IProjectionSystemPropertiesEvents_Event Members

        /// <summary>
        /// Each call adds its own sink and connection, so a handler added twice is reached through
        /// two sinks until it is removed twice.
        /// </summary>
        public void add_ChromaticAberrationCoefficientChanged(IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler value)
        {
            IProjectionSystemPropertiesEvents_SinkHelper aSinkHelper;
            int cookie;
                        
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Attach event delegate.
                aSinkHelper = new IProjectionSystemPropertiesEvents_SinkHelper();
                cookie = 0;
                // If Advise throws, the sink is dropped, the list is unchanged, and the finally
                // block still releases the monitor.
                this.m_ConnectionPoint.Advise(aSinkHelper, out cookie);
                aSinkHelper.m_dwCookie = cookie;
                // Assigned only after Advise returns; a notification arriving before this finds
                // the field null and is ignored.
                aSinkHelper.m_ChromaticAberrationCoefficientChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose handler equals value; an unknown handler, or a call
        /// with nothing subscribed, changes nothing.
        /// </summary>
        public void remove_ChromaticAberrationCoefficientChanged(IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler value)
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
                        IProjectionSystemPropertiesEvents_SinkHelper aSinkHelper = (IProjectionSystemPropertiesEvents_SinkHelper)this.m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_ChromaticAberrationCoefficientChangedDelegate != null && (aSinkHelper.m_ChromaticAberrationCoefficientChangedDelegate.Equals(value) == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            this.m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // nCount was read before RemoveAt, so nCount <= 1 means the list is
                            // now empty. Example: with two handlers, removing one sees nCount 2
                            // and keeps the connection point; removing the other sees 1, releases
                            // it and nulls both fields, so the next add_ runs Init again.
                            if (nCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Required: after RemoveAt the list is shorter than nCount, so going
                            // on would skip an entry and index past the end.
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
    public sealed class IProjectionSystemPropertiesEvents_SinkHelper : IProjectionSystemPropertiesEvents
    {
        #region Constructor

        /// <summary>
        /// Starts with cookie 0 and no handler; add_ fills in both after Advise succeeds.
        /// </summary>
        internal IProjectionSystemPropertiesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChromaticAberrationCoefficientChangedDelegate = null;
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Called by the COM source on each coefficient change; the notification carries no value,
        /// and a sink whose handler is not yet set ignores it.
        /// </summary>
        public void ChromaticAberrationCoefficientChanged()
        {
            if (this.m_ChromaticAberrationCoefficientChangedDelegate != null)
            {
                this.m_ChromaticAberrationCoefficientChangedDelegate();
                return;
            }
        }

        #endregion
        #region Public Members

        /// <summary>
        /// Event delegate for ProjectionSystemProperties_ChromaticAberrationCoefficientChanged event.
        /// </summary>
        public IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler m_ChromaticAberrationCoefficientChangedDelegate;
        /// <summary>
        /// Connection cookie.
        /// </summary>
        public int m_dwCookie;

        #endregion
    }
}

#pragma warning restore 1591
