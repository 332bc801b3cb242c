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
    public sealed class IBlankerEvents_SinkHelper : IBlankerEvents
    {
        /// <summary>
        /// The delegate stays null until the add accessor assigns it, and the null check covers
        /// calls that arrive before then.
        /// </summary>
        public IBlankerEvents_BlankerChangedEventHandler m_BlankerChangedDelegate;
        public void BlankerChanged(bool blanked)
        {
            if (m_BlankerChangedDelegate != null)
                m_BlankerChangedDelegate(blanked);
        }

        /// <summary>
        /// Advise cookie. Without it Unadvise cannot detach this particular sink.
        /// </summary>
        public int m_dwCookie;

        internal IBlankerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BlankerChangedDelegate = null;
        }
    } // End of Sink Helper Class

    /// <summary>
    /// EventProvider implements the strongly typed event interface. Someone
    /// who wishes to receive events from the COM object simply adds their delegate
    /// to our event. When they add their delegate, we create a sink helper for them
    /// that calls the delegate. The sink helper is sent to the connection point
    /// so as to get events.
    /// </summary>
    internal sealed partial class IBlankerEvents_EventProvider : IBlankerEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so this provider never keeps the COM container alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // This function will initialize the connection point to the COM object.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            // Identifier of the event interface that the connection point is found by.
            Guid tmp = new Guid(0xe543e6be, 0x5d64, 0x4268, 0x9e, 0xd5, 0x9e, 0x0b, 0x52, 0xa5, 0x5d, 0x82);

            CPC.FindConnectionPoint(ref tmp, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_BlankerChanged(IBlankerEvents_BlankerChangedEventHandler newDelegate)
        {
			lock (this)
			{
				// The connection point exists only while at least one subscriber is attached.
				if (m_ConnectionPoint == null)
					Init();
				IBlankerEvents_SinkHelper sinkHelper = new IBlankerEvents_SinkHelper();
				int dwCookie = 0;
				// Each add advises a separate sink, so duplicates are counted and need one removal
				// each.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Set after Advise, so an event in that gap sees null and is dropped.
				sinkHelper.m_BlankerChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
        }

        public void remove_BlankerChanged(IBlankerEvents_BlankerChangedEventHandler eventDelegate)
        {
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int numberOfSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numberOfSinkHelpers; i++)
					{
						IBlankerEvents_SinkHelper sinkHelper = (IBlankerEvents_SinkHelper)m_aEventSinkHelpers[i];;
						// Removes the first sink whose delegate is equal. Unknown delegates leave
						// the list as it is.
						if (sinkHelper.m_BlankerChangedDelegate != null && sinkHelper.m_BlankerChangedDelegate.Equals (eventDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// The count was read before RemoveAt, so 1 means no sinks remain. The
							// connection point is released and the fields reset for a later Init.
							if (numberOfSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// The list is now shorter than the loop bound, so the loop must end
							// here.
							break;
						}
					}
				}
			}
        }

		// constructor
        public IBlankerEvents_EventProvider(object container) 
        {
			m_wkConnectionPointContainer =
				new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IBlankerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
