/*
 * Bridges a COM object's beam-stopper connection-point events to .NET delegates. The event
 * provider holds its container only through a weak reference. On the first subscription it looks
 * up one connection point by a fixed interface GUID and creates the helper list. Every add call
 * creates a fresh sink helper that carries just that one delegate, advises it and stores the
 * returned cookie in it; the COM source then calls the helper's methods, which forward to the
 * delegate when it is set. Removal and Dispose unadvise by cookie, and the connection point is
 * released when the last helper goes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
    /// <summary>
    /// Sink helper is a sink for events that fires event. The rcw object
    /// knows about sink helper and exposes them to the user as strongly typed events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IBeamStopperEvents_SinkHelper : IBeamStopperEvents
    {
        /// <summary>
        /// The COM source calls every advised sink, so a helper created for StateChanged also
        /// receives this call; the null check makes it a no-op there.
        /// </summary>
        public IBeamStopperEvents_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;
        public void IsAvailableChanged(bool isAvailable)
        {
            if (m_IsAvailableChangedDelegate != null)
                m_IsAvailableChangedDelegate(isAvailable);
        }

        public IBeamStopperEvents_StateChangedEventHandler m_StateChangedDelegate;
        public void StateChanged(IomOpticsRCW.enBeamStopperState state)
        {
            if (m_StateChangedDelegate != null)
                m_StateChangedDelegate(state);
        }

        /// <summary>
        /// Cookie returned by Advise; the remove methods and Dispose pass it to Unadvise to detach
        /// exactly this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so helpers are created only inside this assembly; both delegates start null
        /// and the add method fills one of them right after Advise.
        /// </summary>
        internal IBeamStopperEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_IsAvailableChangedDelegate = null;
            m_StateChangedDelegate = null;
        }
    } // End of Sink Helper Class

    /// <summary>
    /// EventProvider implements the strongly typed event interface. Someone
    /// who wishes to receive events from the COM object simply adds their delegate
    /// to our event. When they add their delegate, we create a sink helper for them
    /// that calls the delegate. The sink helper is sent to the connection point
    /// so as to get events.
    /// </summary>
    internal sealed partial class IBeamStopperEvents_EventProvider : IBeamStopperEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so this provider does not by itself keep the container reachable; Init reads
        /// Target each time the connection point has to be found again.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Null before the first add and again after the last removal or Dispose; holds helpers for
        /// both events in subscription order.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // This function will initialize the connection point to the COM object.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            Guid tmp = new Guid(0x74927c37, 0x5493, 0x4f36, 0xa4, 0x54, 0x53, 0x73, 0xa7, 0x33, 0xa0, 0xdf);

            // Asks the container for the connection point of the outgoing interface named by the
            // GUID; the out value becomes the shared connection point.
            CPC.FindConnectionPoint(ref tmp, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // A new list each time, so a provider that was torn down by its last removal can
            // connect again on a later add.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_IsAvailableChanged(IBeamStopperEvents_IsAvailableChangedEventHandler newDelegate)
        {
			// Locking on this serializes adds, removes and Dispose, which all read and replace the
			// connection point and list together.
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IBeamStopperEvents_SinkHelper sinkHelper = new IBeamStopperEvents_SinkHelper();
				int dwCookie = 0;
				// Advise runs before the delegate is stored, so an event raised in between finds a
				// null delegate and is dropped; if Advise throws, the helper never reaches the
				// list.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_IsAvailableChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        public void remove_IsAvailableChanged(IBeamStopperEvents_IsAvailableChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count is taken before removal, e.g. one helper left gives 1, which means
					// this removal empties the list and the connection point is released below.
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						IBeamStopperEvents_SinkHelper sinkHelper = (IBeamStopperEvents_SinkHelper)m_aEventSinkHelpers[i];;
						// Delegate Equals compares target and method, so a newly built delegate
						// for the same handler still matches; only the first matching helper is
						// removed.
						if (sinkHelper.m_IsAvailableChangedDelegate != null && sinkHelper.m_IsAvailableChangedDelegate.Equals (eventDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numberOfSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Leaving at once matters because the loop bound is the count from
							// before RemoveAt.
							break;
						}
					}
				}
			}
        }

        /// <summary>
        /// Same steps as add_IsAvailableChanged; this helper carries only the StateChanged
        /// delegate, and helpers for both events share one list and one connection point.
        /// </summary>
        public void add_StateChanged(IBeamStopperEvents_StateChangedEventHandler newDelegate)
        {
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IBeamStopperEvents_SinkHelper sinkHelper = new IBeamStopperEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_StateChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        /// <summary>
        /// The count covers helpers of both events, so the connection point is released only when
        /// this was the single helper left.
        /// </summary>
        public void remove_StateChanged(IBeamStopperEvents_StateChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						IBeamStopperEvents_SinkHelper sinkHelper = (IBeamStopperEvents_SinkHelper)m_aEventSinkHelpers[i];;
						if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals (eventDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numberOfSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }

		// constructor
        public IBeamStopperEvents_EventProvider(object container) 
        {
			// The cast makes a container that is not an IConnectionPointContainer throw
			// InvalidCastException here, before any subscription.
			m_wkConnectionPointContainer =
				new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each helper, whichever event it carries, is unadvised before the connection
					// point is released.
					foreach (IBeamStopperEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
    }
}
