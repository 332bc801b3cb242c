using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace  Rendario.XT.Instrument.gen
{

	/// <summary>
	/// Bridges .NET subscriptions to the container's connection point, using one sink helper and
	/// one Advise cookie per handler, so the same handler added twice is advised twice.
	/// </summary>
	internal sealed class IParameterAxesMask2Events_EventProvider : IParameterAxesMask2Events_Event, IDisposable
	{
		// Private member variables
		IConnectionPointContainer m_ConnectionPointContainer;
		ArrayList m_aEventSinkHelpers;
		IConnectionPoint m_ConnectionPoint;

		
		private void Init()
		{

			// Looks up the connection point for the event interface with this GUID; it stays
			// cached until the last handler is removed.
			IConnectionPoint tmp = null;
			Guid tmpGuid = new Guid(new byte[] { 
42, 152, 169, 97, 7, 0, 121, 70, 159, 37, 244, 32, 175, 253, 74, 113});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = tmp;
			// A new list on each Init keeps helpers from a released connection point from being
			// reused.
			m_aEventSinkHelpers = new ArrayList();
		}


		public void add_OnValueChanged(IParameterAxesMask2Events_OnValueChangedEventHandler handler)
		{
			lock(this)
			{
				// Null means no handler is registered, either never or since the last removal, so
				// the connection is re-created on demand.
				if (m_ConnectionPoint == null)
					Init();

				// Create a new sink helper to be used
				// as the sink.
				IParameterAxesMask2Events_SinkHelper aSinkHelper = new IParameterAxesMask2Events_SinkHelper();
				int pdwCookie = 0;

				// Now advise delegate
				m_ConnectionPoint.Advise(aSinkHelper, out pdwCookie);

				// Fill remaining SinkHelper values
				aSinkHelper.m_dwCookie = pdwCookie;
				// The handler is attached only after Advise returns; a failing Advise leaves the
				// list unchanged.
				aSinkHelper.m_OnValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}

		public void remove_OnValueChanged(IParameterAxesMask2Events_OnValueChangedEventHandler handler)
		{
			lock(this)
			{
				// Null means nothing was ever subscribed or everything was released, so there is
				// nothing to remove.
				if (m_aEventSinkHelpers == null)
					return;

				// Find the sink helper for the handler in the ArrayList.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					IParameterAxesMask2Events_SinkHelper aSinkHelper = m_aEventSinkHelpers[index] as IParameterAxesMask2Events_SinkHelper;

					// Stops at the first helper whose delegate equals the handler; duplicate
					// subscriptions need one remove each.
					if (aSinkHelper.m_OnValueChangedDelegate!= null &&
						aSinkHelper.m_OnValueChangedDelegate.Equals(handler) == true)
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
								// Resetting both fields makes the next add run Init rather than
								// touch the released COM object.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}


		// Constructor
			public IParameterAxesMask2Events_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}


		// IDisposable interface
		public void Dispose()
		{
			// Unadvises every registered sink and releases the connection point.
			lock(this)
			{
				if (m_ConnectionPoint != null)
				{
					if (m_aEventSinkHelpers != null)
					{
						foreach (IParameterAxesMask2Events_SinkHelper aSinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
						m_aEventSinkHelpers = null;
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
			GC.SuppressFinalize(this);
		}

	}

}
