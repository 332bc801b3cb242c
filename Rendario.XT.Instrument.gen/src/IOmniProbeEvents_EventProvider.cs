using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace  Rendario.XT.Instrument.gen
{

	/// <summary>
	/// Bridges .NET event subscriptions to the connection point of the COM container; each
	/// subscribed handler gets its own sink helper and its own Advise cookie.
	/// </summary>
	internal sealed class IOmniProbeEvents_EventProvider : IOmniProbeEvents_Event, IDisposable
	{
		// Private member variables
		IConnectionPointContainer m_ConnectionPointContainer;
		ArrayList m_aEventSinkHelpers;
		IConnectionPoint m_ConnectionPoint;

		
		private void Init()
		{

			// Asks the container for the connection point of the event interface identified by
			// this GUID; the result is cached until the last handler leaves.
			IConnectionPoint tmp = null;
			Guid tmpGuid = new Guid(new byte[] { 
108, 204, 109, 216, 186, 37, 243, 74, 129, 146, 173, 24, 108, 208, 103, 213});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = tmp;
			// A fresh list is created on every Init, so state left over from a released connection
			// point is never reused.
			m_aEventSinkHelpers = new ArrayList();
		}


		public void add_OnStateChanged(IOmniProbeEvents_OnStateChangedEventHandler handler)
		{
			lock(this)
			{
				// A null connection point means no handler is registered yet, or the last one was
				// removed, so the connection is set up again lazily.
				if (m_ConnectionPoint == null)
					Init();

				// Create a new sink helper to be used
				// as the sink.
				IOmniProbeEvents_SinkHelper aSinkHelper = new IOmniProbeEvents_SinkHelper();
				int pdwCookie = 0;

				// Now advise delegate
				m_ConnectionPoint.Advise(aSinkHelper, out pdwCookie);

				// Fill remaining SinkHelper values
				aSinkHelper.m_dwCookie = pdwCookie;
				// The delegate is stored only after Advise succeeds; if Advise throws, nothing is
				// added to the list.
				aSinkHelper.m_OnStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		public void remove_OnStateChanged(IOmniProbeEvents_OnStateChangedEventHandler handler)
		{
			lock(this)
			{
				// A null list means Init never ran or everything was already released, so removing
				// is a no-op.
				if (m_aEventSinkHelpers == null)
					return;

				// Find the sink helper for the handler in the ArrayList.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					IOmniProbeEvents_SinkHelper aSinkHelper = m_aEventSinkHelpers[index] as IOmniProbeEvents_SinkHelper;

					// Only the first matching helper is removed, so a handler added twice must be
					// removed twice.
					if (aSinkHelper.m_OnStateChangedDelegate!= null &&
						aSinkHelper.m_OnStateChangedDelegate.Equals(handler) == true)
						{
							// Have found delegate in list - so let's remove
							m_aEventSinkHelpers.RemoveAt(index);

							// Now Unadvise the sink
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);

							// Check if ArrayList is empty. If so - release stuff
							if (count <= 1)
							{
								// release memory of ConnectionPoint
								Marshal.ReleaseComObject(m_ConnectionPoint);
								// Clearing both fields lets the next add call Init again instead
								// of using a released COM object.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}


		// Constructor
			public IOmniProbeEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}


		// IDisposable interface
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IOmniProbeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}

	}

}
