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
    public sealed class ICmosProtectorDoseEvents_SinkHelper : ICmosProtectorDoseEvents
    {
        /// <summary>
        /// The event has no arguments, so the sink only forwards the call when a delegate is set.
        /// </summary>
        public ICmosProtectorDoseEvents_DoseInfoChangedEventHandler m_DoseInfoChangedDelegate;
        public void DoseInfoChanged()
        {
            if (m_DoseInfoChangedDelegate != null)
                m_DoseInfoChangedDelegate();
        }

        /// <summary>
        /// Cookie from Advise, which Unadvise needs to detach this sink alone.
        /// </summary>
        public int m_dwCookie;

        internal ICmosProtectorDoseEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DoseInfoChangedDelegate = null;
        }
    } // End of Sink Helper Class

    /// <summary>
    /// EventProvider implements the strongly typed event interface. Someone
    /// who wishes to receive events from the COM object simply adds their delegate
    /// to our event. When they add their delegate, we create a sink helper for them
    /// that calls the delegate. The sink helper is sent to the connection point
    /// so as to get events.
    /// </summary>
    internal sealed partial class ICmosProtectorDoseEvents_EventProvider : ICmosProtectorDoseEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak reference, so the subscription does not keep the COM object alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // This function will initialize the connection point to the COM object.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            // Identifier of the event interface whose connection point is requested.
            Guid tmp = new Guid(0x8e0029d2, 0x6f28, 0x4d87, 0x93, 0x8e, 0x46, 0xb2, 0x38, 0xab, 0x40, 0xe9);

            CPC.FindConnectionPoint(ref tmp, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_DoseInfoChanged(ICmosProtectorDoseEvents_DoseInfoChangedEventHandler newDelegate)
        {
			lock (this)
			{
				// Opened lazily here, and reopened after the last subscriber has gone.
				if (m_ConnectionPoint == null)
					Init();
				ICmosProtectorDoseEvents_SinkHelper sinkHelper = new ICmosProtectorDoseEvents_SinkHelper();
				int dwCookie = 0;
				// One sink and one Advise per add, so a delegate added twice fires twice per
				// event.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Assigned after Advise, so an event raised in between is skipped.
				sinkHelper.m_DoseInfoChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        public void remove_DoseInfoChanged(ICmosProtectorDoseEvents_DoseInfoChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						ICmosProtectorDoseEvents_SinkHelper sinkHelper = (ICmosProtectorDoseEvents_SinkHelper)m_aEventSinkHelpers[i];;
						// Only the first matching sink is detached. A delegate that is not found
						// changes nothing.
						if (sinkHelper.m_DoseInfoChangedDelegate != null && sinkHelper.m_DoseInfoChangedDelegate.Equals (eventDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// A count of 1 was taken before the removal, so the list is now empty.
							// Releasing here and nulling both fields makes the next add call Init.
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
        public ICmosProtectorDoseEvents_EventProvider(object container) 
        {
			// Throws InvalidCastException if the object is not a connection point container.
			m_wkConnectionPointContainer =
				new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (ICmosProtectorDoseEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
