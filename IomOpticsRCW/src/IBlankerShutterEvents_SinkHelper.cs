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
    public sealed class IBlankerShutterEvents_SinkHelper : IBlankerShutterEvents
    {
        /// <summary>
        /// Holds the subscriber's delegate. The null check lets a sink receive the call safely
        /// before assignment or without a subscriber.
        /// </summary>
        public IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler m_SoftwareShutterControlOnlyChangedDelegate;
        public void SoftwareShutterControlOnlyChanged(bool softwareOnly)
        {
            if (m_SoftwareShutterControlOnlyChangedDelegate != null)
                m_SoftwareShutterControlOnlyChangedDelegate(softwareOnly);
        }

        /// <summary>
        /// Cookie from Advise, which is passed to Unadvise to detach exactly this sink.
        /// </summary>
        public int m_dwCookie;

        internal IBlankerShutterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SoftwareShutterControlOnlyChangedDelegate = null;
        }
    } // End of Sink Helper Class

    /// <summary>
    /// EventProvider implements the strongly typed event interface. Someone
    /// who wishes to receive events from the COM object simply adds their delegate
    /// to our event. When they add their delegate, we create a sink helper for them
    /// that calls the delegate. The sink helper is sent to the connection point
    /// so as to get events.
    /// </summary>
    internal sealed partial class IBlankerShutterEvents_EventProvider : IBlankerShutterEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak reference, so subscribing does not extend the COM object's lifetime.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // This function will initialize the connection point to the COM object.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            // Identifier of the event interface whose connection point is requested from the
            // container.
            Guid tmp = new Guid(0x0153846cu, 0xe410, 0x4969, 0x8e, 0x64, 0x77, 0xd9, 0x6b, 0x63, 0x5e, 0x6a);

            CPC.FindConnectionPoint(ref tmp, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_SoftwareShutterControlOnlyChanged(IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler newDelegate)
        {
			lock (this)
			{
				// Opened on the first subscription, and reopened once the last one has been
				// removed.
				if (m_ConnectionPoint == null)
					Init();
				IBlankerShutterEvents_SinkHelper sinkHelper = new IBlankerShutterEvents_SinkHelper();
				int dwCookie = 0;
				// A new sink is advised for every add, so the same delegate added twice is called
				// twice per event.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Assigned after Advise, so an event arriving in between finds null and is
				// ignored.
				sinkHelper.m_SoftwareShutterControlOnlyChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        public void remove_SoftwareShutterControlOnlyChanged(IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						IBlankerShutterEvents_SinkHelper sinkHelper = (IBlankerShutterEvents_SinkHelper)m_aEventSinkHelpers[i];;
						// Only the first sink holding an equal delegate is detached. Removing an
						// unknown delegate does nothing.
						if (sinkHelper.m_SoftwareShutterControlOnlyChangedDelegate != null && sinkHelper.m_SoftwareShutterControlOnlyChangedDelegate.Equals (eventDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// With a count of 1 taken before RemoveAt, the list is now empty. The
							// connection point is released and both fields nulled, so the next add
							// runs Init.
							if (numberOfSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops the loop before its stale bound can index past the shortened
							// list.
							break;
						}
					}
				}
			}
        }

		// constructor
        public IBlankerShutterEvents_EventProvider(object container) 
        {
			// The cast throws InvalidCastException when the object does not expose connection
			// points.
			m_wkConnectionPointContainer =
				new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IBlankerShutterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
