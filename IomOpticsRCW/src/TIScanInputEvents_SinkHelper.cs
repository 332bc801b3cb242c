/*
 * Connects .NET delegates to a COM object's scan-input events through its connection point. The
 * provider keeps the container weakly and finds the connection point lazily on the first add. For
 * each added delegate it makes a new sink helper, advises it and records the cookie. When the COM
 * source raises an event, each advised helper receives it and forwards it only if it holds a
 * delegate for that event. Removing a delegate unadvises its helper; removing the last helper, or
 * calling Dispose, releases the connection point and clears the list, so a later add starts over.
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
    public sealed class IScanInputEvents_SinkHelper : IScanInputEvents
    {
        /// <summary>
        /// Filled only by add_SelectedScanInputChanged; helpers made for IsAllowedChanged leave it
        /// null and so drop this event.
        /// </summary>
        public IScanInputEvents_SelectedScanInputChangedEventHandler m_SelectedScanInputChangedDelegate;
        public void SelectedScanInputChanged(IomOpticsRCW.ScanInput scanInput)
        {
            if (m_SelectedScanInputChangedDelegate != null)
                m_SelectedScanInputChangedDelegate(scanInput);
        }

        /// <summary>
        /// Filled only by add_IsAllowedChanged, on a helper of its own.
        /// </summary>
        public IScanInputEvents_IsAllowedChangedEventHandler m_IsAllowedChangedDelegate;
        public void IsAllowedChanged(bool allowed)
        {
            if (m_IsAllowedChangedDelegate != null)
                m_IsAllowedChangedDelegate(allowed);
        }

        /// <summary>
        /// Cookie handed back by Advise and later passed to Unadvise.
        /// </summary>
        public int m_dwCookie;

        internal IScanInputEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SelectedScanInputChangedDelegate = null;
            m_IsAllowedChangedDelegate = null;
        }
    } // End of Sink Helper Class

    /// <summary>
    /// EventProvider implements the strongly typed event interface. Someone
    /// who wishes to receive events from the COM object simply adds their delegate
    /// to our event. When they add their delegate, we create a sink helper for them
    /// that calls the delegate. The sink helper is sent to the connection point
    /// so as to get events.
    /// </summary>
    internal sealed partial class IScanInputEvents_EventProvider : IScanInputEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so an active subscription does not keep the container reachable from this
        /// provider.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after teardown; the add methods test it to decide whether
        /// Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // This function will initialize the connection point to the COM object.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            // Identifies which outgoing interface the container should return the connection point
            // for.
            Guid tmp = new Guid(0x5770cadf, 0x3d4a, 0x41a5, 0xb2, 0x39, 0x87, 0xa1, 0x96, 0x46, 0xd4, 0xcd);

            CPC.FindConnectionPoint(ref tmp, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // Created together with the connection point, so the list is non-null whenever the
            // connection point is.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_SelectedScanInputChanged(IScanInputEvents_SelectedScanInputChangedEventHandler newDelegate)
        {
			// One lock on this keeps the connection point and the list consistent across add,
			// remove and Dispose.
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IScanInputEvents_SinkHelper sinkHelper = new IScanInputEvents_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the helper is never stored, so the list matches the set of
				// advised sinks.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_SelectedScanInputChangedDelegate = newDelegate;
				// Adding the same delegate twice makes two helpers, so the handler runs twice per
				// event until it has been removed twice.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        public void remove_SelectedScanInputChanged(IScanInputEvents_SelectedScanInputChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count before removal, e.g. with one helper for each event it is 2, so
					// removing either keeps the connection point open.
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						IScanInputEvents_SinkHelper sinkHelper = (IScanInputEvents_SinkHelper)m_aEventSinkHelpers[i];;
						// Delegate Equals matches on target and method rather than instance, so
						// the handler can be removed through a newly built delegate.
						if (sinkHelper.m_SelectedScanInputChangedDelegate != null && sinkHelper.m_SelectedScanInputChangedDelegate.Equals (eventDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numberOfSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after the first match, since the loop bound still holds the
							// count from before RemoveAt.
							break;
						}
					}
				}
			}
        }

        /// <summary>
        /// Same pattern as add_SelectedScanInputChanged, with the helper carrying only
        /// IsAllowedChanged.
        /// </summary>
        public void add_IsAllowedChanged(IScanInputEvents_IsAllowedChangedEventHandler newDelegate)
        {
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IScanInputEvents_SinkHelper sinkHelper = new IScanInputEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_IsAllowedChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        /// <summary>
        /// Mirrors remove_SelectedScanInputChanged; a delegate that was never added leaves
        /// everything unchanged.
        /// </summary>
        public void remove_IsAllowedChanged(IScanInputEvents_IsAllowedChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						IScanInputEvents_SinkHelper sinkHelper = (IScanInputEvents_SinkHelper)m_aEventSinkHelpers[i];;
						if (sinkHelper.m_IsAllowedChangedDelegate != null && sinkHelper.m_IsAllowedChangedDelegate.Equals (eventDelegate))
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
        public IScanInputEvents_EventProvider(object container) 
        {
			// The cast throws InvalidCastException at construction if the object does not
			// implement IConnectionPointContainer.
			m_wkConnectionPointContainer =
				new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises every helper before the connection point is released; a second
					// Dispose finds the connection point null and skips this block.
					foreach (IScanInputEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
