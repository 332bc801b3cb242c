/*
 * Forwards the three nozzle notifications from a COM connection point to .NET delegates. The event
 * provider asks the source object for the connection point the first time a handler is added. Each
 * add then creates a new sink helper, advises it, keeps the returned cookie, and stores the
 * delegate in the one field that matches the event. Remove finds the first sink holding an equal
 * delegate and unadvises it by cookie. When no sink remains, remove releases the connection point
 * so the next add starts over, and add, remove and Dispose all lock on the provider instance.
 */
using System;
namespace Rendario.XT.Instrument.gen
{
	//====================================================================================================
	//
	//	Class IMultiGisNozzleEvents_SinkHelper.
	//
	//	Helper class used when sinking events from a connection point.
	//
	//====================================================================================================
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IMultiGisNozzleEvents_SinkHelper : Rendario.XT.Instrument.gen.IMultiGisNozzleEvents
	{
		/// <summary>
		/// Each sink helper forwards a single event: the add_ method that creates it sets exactly
		/// one of these three delegates, and the other two stay null.
		/// </summary>
		public Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler m_OnNozzleStateChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler m_OnNozzleCurrentPositionChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler m_OnNozzlePositionsChangedDelegate = null;
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise; the remove_ methods and Dispose pass it back
		/// to Unadvise to detach this sink.
		/// </summary>
		public int m_dwCookie = 0;
		/// <summary>
		/// Internal, so only code in this assembly, such as the provider's add_ methods, can create
		/// sinks.
		/// </summary>
		internal IMultiGisNozzleEvents_SinkHelper()
		{
		}
		public void OnNozzleStateChanged(Rendario.XT.Instrument.gen.MultiGisNozzleState state)
		{
			// The source calls every method on every advised sink, so each method checks its own
			// delegate and does nothing when the sink was made for another event.
			if (m_OnNozzleStateChangedDelegate != null)
				m_OnNozzleStateChangedDelegate((Rendario.XT.Instrument.gen.MultiGisNozzleState)state);
		}
		public void OnNozzleCurrentPositionChanged(System.String Name)
		{
			// Name reaches the delegate as received, with no check here.
			if (m_OnNozzleCurrentPositionChangedDelegate != null)
				m_OnNozzleCurrentPositionChangedDelegate((System.String)Name);
		}
		public void OnNozzlePositionsChanged()
		{
			if (m_OnNozzlePositionsChangedDelegate != null)
				m_OnNozzlePositionsChangedDelegate();
		}
	}
	//====================================================================================================
	//
	//	Class IMultiGisNozzleEvents_EventProvider.
	//
	//	Class that provides the Add/Remove event handler functionality.
	//
	//====================================================================================================
	internal sealed partial class IMultiGisNozzleEvents_EventProvider : Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set by the constructor's cast; Init asks it for the connection point each time the
		/// provider goes from no sinks to one.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds sinks in the order they were added; it is null before the first add and again
		/// after the last remove or Dispose, and remove_ treats null as nothing to detach.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means no sink is advised; the add_ methods test it to decide whether Init must run.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint;
			// The Guid built from these sixteen bytes names the event interface whose connection
			// point is requested.
			System.Guid IID_Event = new System.Guid(new byte[] { 184, 87, 20, 43, 143, 230, 124, 66, 172, 31, 22, 46, 31, 60, 134, 132 });
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pConnectionPoint);
			m_ConnectionPoint = pConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_OnNozzleStateChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler pDelegate)
		{
			try
			{
				// Uses the same lock as the remove_ methods and Dispose, so only one thread at a
				// time changes the list and the connection point.
				System.Threading.Monitor.Enter(this);
				// Runs on first use and again after the last sink was removed, because both leave
				// the connection point null.
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper();
				int cookie = 0;
				// The sink is advised before its delegate is set, so an event fired in this gap
				// finds a null delegate and is dropped.
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnNozzleStateChangedDelegate = pDelegate;
				// Adding the same delegate twice creates two sinks with two cookies, so it takes
				// two removes to detach both.
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnNozzleStateChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before any removal; the loop breaks right after RemoveAt,
					// so the shifted list is never indexed.
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, and only the first
						// matching sink is removed.
						if (eventSinkHelper.m_OnNozzleStateChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnNozzleStateChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							// A count of 1 taken before removal means the list is now empty; with
							// three sinks the count is 3 and the connection point is kept.
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									// Cleared in finally, so even if the release throws, the next
									// add goes through Init.
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnNozzleCurrentPositionChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				// As with the other add_ methods, only this delegate field is set on the new sink.
				EvSink.m_OnNozzleCurrentPositionChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnNozzleCurrentPositionChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks made for this event, since sinks for other events
						// hold null here.
						if (eventSinkHelper.m_OnNozzleCurrentPositionChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnNozzleCurrentPositionChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnNozzlePositionsChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				// This handler takes no arguments, but its sink is advised and stored exactly like
				// the others.
				EvSink.m_OnNozzlePositionsChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnNozzlePositionsChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnNozzlePositionsChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnNozzlePositionsChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public IMultiGisNozzleEvents_EventProvider(Object pUnkSource)
		{
			// Throws InvalidCastException at once if the source does not implement
			// IConnectionPointContainer; the connection point itself is not looked up until the
			// first add.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pUnkSource;
		}
		public void Dispose()
		{
			lock (this)
			{
				// A provider that was never used, or whose sinks were all removed, has nothing to
				// detach.
				if (m_ConnectionPoint != null)
				{
					// Each remaining sink is unadvised by its own cookie before the connection
					// point is released.
					foreach (IMultiGisNozzleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					// With both fields null, a later add would start again through Init.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
}
