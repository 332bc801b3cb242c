using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace  Rendario.XT.Instrument.gen
{

	/// <summary>
	/// Maps each added handler to its own sink helper advised on the container's connection point,
	/// and releases that connection point when the last handler is removed.
	/// </summary>
	internal sealed class IDetectorTemperatureStateEvents_EventProvider : IDetectorTemperatureStateEvents_Event, IDisposable
	{
		// Private member variables
		IConnectionPointContainer m_ConnectionPointContainer;
		ArrayList m_aEventSinkHelpers;
		IConnectionPoint m_ConnectionPoint;

		
		private void Init()
		{

			// Finds the connection point for the event interface with this GUID; it is kept until
			// the final removal releases it.
			IConnectionPoint tmp = null;
			Guid tmpGuid = new Guid(new byte[] { 
25, 18, 67, 85, 130, 104, 42, 65, 149, 160, 155, 51, 152, 133, 242, 11});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = tmp;
			// The list is rebuilt with every Init so it always matches the connection point it
			// belongs to.
			m_aEventSinkHelpers = new ArrayList();
		}


		public void add_OnStateChanged(IDetectorTemperatureStateEvents_OnStateChangedEventHandler handler)
		{
			lock(this)
			{
				// A missing connection point means there are no current subscribers, so the
				// connection is established now.
				if (m_ConnectionPoint == null)
					Init();

				// Create a new sink helper to be used
				// as the sink.
				IDetectorTemperatureStateEvents_SinkHelper aSinkHelper = new IDetectorTemperatureStateEvents_SinkHelper();
				int pdwCookie = 0;

				// Now advise delegate
				m_ConnectionPoint.Advise(aSinkHelper, out pdwCookie);

				// Fill remaining SinkHelper values
				aSinkHelper.m_dwCookie = pdwCookie;
				// The handler is recorded only once Advise has succeeded, so a failed Advise adds
				// no entry.
				aSinkHelper.m_OnStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		public void remove_OnStateChanged(IDetectorTemperatureStateEvents_OnStateChangedEventHandler handler)
		{
			lock(this)
			{
				// With no list there are no subscriptions, so the call returns without doing
				// anything.
				if (m_aEventSinkHelpers == null)
					return;

				// Find the sink helper for the handler in the ArrayList.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					IDetectorTemperatureStateEvents_SinkHelper aSinkHelper = m_aEventSinkHelpers[index] as IDetectorTemperatureStateEvents_SinkHelper;

					// Only the first equal delegate is removed per call, which matters when one
					// handler was added several times.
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
								// Nulling these fields sends the next add through Init, avoiding
								// use of the released COM object.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}


		// Constructor
			public IDetectorTemperatureStateEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}


		// IDisposable interface
		public void Dispose()
		{
			// Undoes any active advises and releases the connection point before suppressing finalization.
			lock(this)
			{
				if (m_ConnectionPoint != null)
				{
					if (m_aEventSinkHelpers != null)
						foreach (IDetectorTemperatureStateEvents_SinkHelper aSinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}

	}

}
