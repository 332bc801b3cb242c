/*
 * Exposes two subscribable events, state changed and color changed, for a vacuum on/off sensor
 * over a single COM connection point. Both add methods run Init lazily, create a fresh sink,
 * advise it and store it in one shared list. Each sink gets only the delegate for the event it was
 * added for. The remove methods search that shared list for a sink holding an equal delegate for
 * their own event, and they release the connection point only when the whole list becomes empty.
 * Dispose unadvises whatever sinks remain, whichever event they belong to.
 */
namespace Rendario.XT.Instrument.gen
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;


	/// Event provider for connectable coclass-style events
	internal sealed partial class IVacuumSensorOnOffEvents_EventProvider : IVacuumSensorOnOffEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// This list is shared by both events, so its count mixes state and color subscriptions.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pConnectionPoint = null;

			/// {8BF3E7B2-BA81-4B8E-80BA-A652447D21C3}
			Guid guid = new Guid(new byte[] { 0xB2, 0xE7, 0xF3, 0x8B, 0x81, 0xBA, 0x8E, 0x4B, 0x80, 0xBA, 0xA6, 0x52, 0x44, 0x7D, 0x21, 0xC3 });

			// The container is the object passed to the constructor. The GUID selects the events
			// interface whose connection point serves both events.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
			m_ConnectionPoint = pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// Add a delegate as an interface (for late binding to this events)
		public void add_OnStateChanged(IVacuumSensorOnOffEvents_OnStateChangedEventHandler handler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				IVacuumSensorOnOffEvents_SinkHelper eventSinkHelper = new IVacuumSensorOnOffEvents_SinkHelper();
				int cookie = 0;

				// Each handler gets its own advise and cookie, even when the same handler is added
				// more than once.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				// Only the state delegate is assigned here, and the sink's color delegate field is
				// not touched.
				eventSinkHelper.m_OnStateChangedDelegate = handler;

				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// Remove a delegate from the interface (for late binding to this event)
		public void remove_OnStateChanged(IVacuumSensorOnOffEvents_OnStateChangedEventHandler handler)
		{
			lock (this)
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IVacuumSensorOnOffEvents_SinkHelper eventSinkHelper = (IVacuumSensorOnOffEvents_SinkHelper)m_aEventSinkHelpers[i];

						// The null check passes over sinks that have no state delegate, so
						// removing a state handler never matches a sink added for the color event.
						if ((null != eventSinkHelper.m_OnStateChangedDelegate) &&
							   (eventSinkHelper.m_OnStateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							// Example: with one state sink and one color sink, removing the state
							// handler sees count 2, so the connection point stays open for the
							// color sink. Only removing the very last sink of either kind releases
							// it.
							if (1 == count)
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
		/// Add a delegate as an interface (for late binding to this events)
		public void add_OnColorChanged(IVacuumSensorOnOffEvents_OnColorChangedEventHandler handler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				IVacuumSensorOnOffEvents_SinkHelper eventSinkHelper = new IVacuumSensorOnOffEvents_SinkHelper();
				int cookie = 0;

				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_OnColorChangedDelegate = handler;

				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// Remove a delegate from the interface (for late binding to this event)
		public void remove_OnColorChanged(IVacuumSensorOnOffEvents_OnColorChangedEventHandler handler)
		{
			lock (this)
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IVacuumSensorOnOffEvents_SinkHelper eventSinkHelper = (IVacuumSensorOnOffEvents_SinkHelper)m_aEventSinkHelpers[i];

						// This mirrors the state case: the match is made only on the color
						// delegate, and the first equal one wins.
						if ((null != eventSinkHelper.m_OnColorChangedDelegate) &&
							   (eventSinkHelper.m_OnColorChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (1 == count)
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

		/// <summary>
		/// The cast fails at once if the object does not expose connection points. Nothing is
		/// looked up until the first add.
		/// </summary>
		public IVacuumSensorOnOffEvents_EventProvider(Object objectWithConnectionPoints)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)objectWithConnectionPoints;
		}

		/// <summary>
		/// Releases the shared connection point after unadvising sinks of both kinds. A second call
		/// finds it null and only suppresses finalization again.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IVacuumSensorOnOffEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
