/*
 * Bridges COM connection-point events into .NET delegates for several event interfaces. For each
 * interface a sink helper implements the COM outgoing interface and forwards each callback to the
 * one delegate it holds. An event provider finds the matching connection point on a container
 * object only when a handler is first added, registers one new sink per added delegate, and
 * unregisters that sink when the delegate is removed. All events of an interface share one
 * connection point and one sink list; both are released when the last sink goes or on Dispose, and
 * a later add starts over. Every provider method locks the provider instance, so adds, removes and
 * Dispose run one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Collections;

namespace IomSampleLoaderRCW
{
	#pragma warning disable 1591

	#region IControlActionBaseEvents Interface
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
	/// keeps the type out of type-library browsing. The provider fills one of the four delegate
	/// slots per instance, so a COM callback reaches every registered sink but only the sink
	/// holding a delegate for that event calls it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IControlActionBaseEvents_SinkHelper : IControlActionBaseEvents
	{
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise. The provider passes it back to Unadvise to
		/// detach exactly this sink; it stays 0 until Advise succeeds.
		/// </summary>
		public int                                                    m_dwCookie;
		/// <summary>
		/// At most one of these four slots is set per instance, and which one is set decides which
		/// remove_ method can find this sink.
		/// </summary>
		public IControlActionBaseEvents_ActionCompletedEventHandler   m_ActionCompletedDelegate;
		public IControlActionBaseEvents_ActionPhaseChangedEventHandler m_ActionPhaseChangedDelegate;
		public IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler m_CurrentProgressDescriptionChangedDelegate;
		public IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler m_EstimatedRemainingTimeReestimatedDelegate;

		/// <summary>
		/// Called by the COM source. A null slot makes the call a no-op, which is the normal case
		/// for sinks registered for a different event.
		/// </summary>
		public void ActionCompleted (ActionResultInfo result)
		{
			if (m_ActionCompletedDelegate != null)
				m_ActionCompletedDelegate (result);
		}

		public void ActionPhaseChanged (CurrentPhaseInfo phaseInfo)
		{
			if (m_ActionPhaseChangedDelegate != null)
				m_ActionPhaseChangedDelegate (phaseInfo);
		}

		public void CurrentProgressDescriptionChanged (string desc)
		{
			if (m_CurrentProgressDescriptionChangedDelegate != null)
				m_CurrentProgressDescriptionChangedDelegate (desc);
		}

		/// <summary>
		/// The seconds value is passed through as received, with no range check or conversion.
		/// </summary>
		public void EstimatedRemainingTimeReestimated (int seconds)
		{
			if (m_EstimatedRemainingTimeReestimatedDelegate != null)
				m_EstimatedRemainingTimeReestimatedDelegate (seconds);
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the provider, creates sinks. The
		/// explicit zero and null assignments match the field defaults.
		/// </summary>
		internal IControlActionBaseEvents_SinkHelper ()
		{
			m_dwCookie = 0;
			m_ActionCompletedDelegate = null;
			m_ActionPhaseChangedDelegate = null;
			m_CurrentProgressDescriptionChangedDelegate = null;
			m_EstimatedRemainingTimeReestimatedDelegate = null;
		}
	}

	internal sealed partial class IControlActionBaseEvents_EventProvider : IControlActionBaseEvents_Event, IDisposable
	{
		#region IConnectionPoint functions
		/// <summary>
		/// Runs under the lock from the first add_ call, and again after the last sink is removed
		/// or after Dispose has cleared the connection point. It resolves the container through the
		/// weak reference, asks it for this interface's connection point, and starts a fresh empty
		/// sink list.
		/// </summary>
		private void Init ()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// IID passed to FindConnectionPoint. It has to identify the interface that
			// IControlActionBaseEvents_SinkHelper implements, because Advise is later handed sinks
			// of that type.
			Guid tmpIID = new Guid (0xcd14551d, 0xe7a2, 0x43da, 0xa3, 0xce, 0x2c, 0x0f, 0xb2, 0x1c, 0x26, 0x47);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			// Assigned only after FindConnectionPoint returns. If the cast or the lookup throws,
			// m_ConnectionPoint stays null and the next add_ retries Init.
			m_ConnectionPoint = tmpConnectionPoint;

			// The list is set here together with the connection point, and remove and Dispose
			// clear the two together.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		// Connets the interface.
		public void add_ActionCompleted (IControlActionBaseEvents_ActionCompletedEventHandler TheDelegate)
		{
			// Locking the provider serializes this call with the other add, remove and Dispose
			// methods. As a result, Init runs once per connection and the shared list is not
			// changed by two of these methods at once.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				// Each added delegate gets its own sink and its own Advise, even if it was added
				// before. Adding one handler twice yields two sinks, so the handler runs twice per
				// event.
				IControlActionBaseEvents_SinkHelper EvSink = new IControlActionBaseEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				// The cookie is stored before the sink enters the list, so the remove and Dispose
				// paths have it for Unadvise. If Advise throws, the sink is never listed and the
				// connection point stays open for later adds.
				EvSink.m_dwCookie = tmp;
				EvSink.m_ActionCompletedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_ActionCompleted (IControlActionBaseEvents_ActionCompletedEventHandler TheDelegate)
		{
			// Searches the shared list from the front for the first sink whose ActionCompleted
			// slot equals the given delegate, skipping sinks that serve other events. Each call
			// removes at most one match, and a delegate that was never added changes nothing.
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count is read before removal, so Count <= 1 below means the list has just
					// become empty. Sinks of all four events share this list. Example: with one
					// ActionCompleted sink and one ActionPhaseChanged sink, Count is 2, so
					// removing the first keeps the connection; removing the second then sees Count
					// 1 and releases it.
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					// The guard together with the do-while acts as a plain while loop. A list that
					// is empty because Advise failed skips the search.
					if (index < Count)
					{
						do
						{
							IControlActionBaseEvents_SinkHelper EvSink = (IControlActionBaseEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Delegate.Equals compares target and method, so a different delegate
							// instance wrapping the same method on the same object still matches.
							if (EvSink.m_ActionCompletedDelegate != null &&  EvSink.m_ActionCompletedDelegate.Equals (TheDelegate))
							{
								// The sink leaves the list before Unadvise. The break that follows
								// means the shifted indices are never read.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									// Releasing the RCW and nulling both fields returns the
									// provider to its starting state, so the next add_ calls Init
									// and looks the connection point up again.
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_ActionPhaseChanged (IControlActionBaseEvents_ActionPhaseChangedEventHandler TheDelegate)
		{
			// Follows the same registration path as add_ActionCompleted, but fills the
			// phase-change slot so that only remove_ActionPhaseChanged can match this sink.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionBaseEvents_SinkHelper EvSink = new IControlActionBaseEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				EvSink.m_ActionPhaseChangedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_ActionPhaseChanged (IControlActionBaseEvents_ActionPhaseChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionBaseEvents_SinkHelper EvSink = (IControlActionBaseEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Only m_ActionPhaseChangedDelegate is compared. A sink registered
							// through another add_ method has null here and is passed over.
							if (EvSink.m_ActionPhaseChangedDelegate != null &&  EvSink.m_ActionPhaseChangedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_CurrentProgressDescriptionChanged (IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler TheDelegate)
		{
			// Registers a separate sink whose only filled slot is the progress-description
			// handler.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionBaseEvents_SinkHelper EvSink = new IControlActionBaseEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				EvSink.m_CurrentProgressDescriptionChangedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_CurrentProgressDescriptionChanged (IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionBaseEvents_SinkHelper EvSink = (IControlActionBaseEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Matching is by delegate equality on the description slot. When the
							// same handler was added twice, the earlier sink is the one removed.
							if (EvSink.m_CurrentProgressDescriptionChangedDelegate != null &&  EvSink.m_CurrentProgressDescriptionChangedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_EstimatedRemainingTimeReestimated (IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler TheDelegate)
		{
			// Registers a sink for remaining-time estimates. It shares the connection point opened
			// by any earlier add_ on this provider.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionBaseEvents_SinkHelper EvSink = new IControlActionBaseEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				EvSink.m_EstimatedRemainingTimeReestimatedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_EstimatedRemainingTimeReestimated (IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionBaseEvents_SinkHelper EvSink = (IControlActionBaseEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (EvSink.m_EstimatedRemainingTimeReestimatedDelegate != null &&  EvSink.m_EstimatedRemainingTimeReestimatedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								// Here the connection closes only when no sink for any of the four
								// events remains, not merely the last remaining-time handler.
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}
		#endregion IConnectionPoint functions


		#region Construction and Destruction
		/// <summary>
		/// Takes the COM object acting as connection point container; the cast throws
		/// InvalidCastException if that interface is not supported. The short WeakReference lets
		/// the provider refer to the container without keeping it alive, and no COM call happens
		/// until the first add.
		/// </summary>
		public IControlActionBaseEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
		}


		/// <summary>
		/// Unadvises every listed sink, whatever its event, then releases the connection point. On
		/// a provider that was never used or is already torn down, only SuppressFinalize runs, and
		/// a later add_ would Init a new connection.
		/// </summary>
		public void Dispose() 
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IControlActionBaseEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
					// Release comes after the Unadvise loop because those calls go through this
					// same RCW.
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
		#endregion Construction and Destruction


		#region private variables
		/// <summary>
		/// Read only by Init, so the container is first needed when a handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Sinks for all events of this interface, in add order. It is null before the first add
		/// and after teardown.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Its null state is what makes add_ methods run Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint	m_ConnectionPoint;



		#endregion  private variables
	}
	#endregion IControlActionBaseEvents Interface

	#region IControlActionEvents Interface
	/// <summary>
	/// Sink for IControlActionEvents, which adds AvailabilityChanged to the four callbacks of the
	/// base-events sink. As there, the provider fills exactly one of the five slots per instance.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IControlActionEvents_SinkHelper : IControlActionEvents
	{
		/// <summary>
		/// Cookie from Advise, needed by Unadvise in remove and Dispose.
		/// </summary>
		public int                                                    m_dwCookie;
		public IControlActionEvents_ActionCompletedEventHandler       m_ActionCompletedDelegate;
		public IControlActionEvents_ActionPhaseChangedEventHandler    m_ActionPhaseChangedDelegate;
		public IControlActionEvents_CurrentProgressDescriptionChangedEventHandler m_CurrentProgressDescriptionChangedDelegate;
		public IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler m_EstimatedRemainingTimeReestimatedDelegate;
		public IControlActionEvents_AvailabilityChangedEventHandler   m_AvailabilityChangedDelegate;

		public void ActionCompleted (ActionResultInfo result)
		{
			if (m_ActionCompletedDelegate != null)
				m_ActionCompletedDelegate (result);
		}

		public void ActionPhaseChanged (CurrentPhaseInfo phaseInfo)
		{
			if (m_ActionPhaseChangedDelegate != null)
				m_ActionPhaseChangedDelegate (phaseInfo);
		}

		public void CurrentProgressDescriptionChanged (string desc)
		{
			if (m_CurrentProgressDescriptionChangedDelegate != null)
				m_CurrentProgressDescriptionChangedDelegate (desc);
		}

		public void EstimatedRemainingTimeReestimated (int seconds)
		{
			if (m_EstimatedRemainingTimeReestimatedDelegate != null)
				m_EstimatedRemainingTimeReestimatedDelegate (seconds);
		}

		/// <summary>
		/// Forwards the availability status object received from the COM source to the handler, if
		/// one is set.
		/// </summary>
		public void AvailabilityChanged (AvailabilityStatusInfo available)
		{
			if (m_AvailabilityChangedDelegate != null)
				m_AvailabilityChangedDelegate (available);
		}

		/// <summary>
		/// Starts with all five slots empty; the provider fills one right after Advise.
		/// </summary>
		internal IControlActionEvents_SinkHelper ()
		{
			m_dwCookie = 0;
			m_ActionCompletedDelegate = null;
			m_ActionPhaseChangedDelegate = null;
			m_CurrentProgressDescriptionChangedDelegate = null;
			m_EstimatedRemainingTimeReestimatedDelegate = null;
			m_AvailabilityChangedDelegate = null;
		}
	}

	internal sealed partial class IControlActionEvents_EventProvider : IControlActionEvents_Event, IDisposable
	{
		#region IConnectionPoint functions
		/// <summary>
		/// Same lazy lookup as the base-events provider, but for the IControlActionEvents
		/// connection point of the container held weakly by this provider.
		/// </summary>
		private void Init ()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// IID handed to FindConnectionPoint. It must name the interface that
			// IControlActionEvents_SinkHelper implements.
			Guid tmpIID = new Guid (0xdb72ad05, 0x7993, 0x4bb0, 0x94, 0xa6, 0x6f, 0x9a, 0xf8, 0x3e, 0x5a, 0xd9);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;

			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		// Connets the interface.
		public void add_ActionCompleted (IControlActionEvents_ActionCompletedEventHandler TheDelegate)
		{
			// The lock keeps the check for a null connection point and the Init call together, so
			// two concurrent first adds do not both look up the connection point.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionEvents_SinkHelper EvSink = new IControlActionEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				EvSink.m_ActionCompletedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_ActionCompleted (IControlActionEvents_ActionCompletedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count covers sinks of all five events. Example: after one
					// AvailabilityChanged add and one ActionCompleted add, removing the
					// ActionCompleted handler sees Count 2 and leaves the connection open.
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionEvents_SinkHelper EvSink = (IControlActionEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (EvSink.m_ActionCompletedDelegate != null &&  EvSink.m_ActionCompletedDelegate.Equals (TheDelegate))
							{
								// Removing before Unadvise and then breaking keeps the loop from
								// indexing into the shortened list.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									// The list was emptied by the removal above. Dropping the
									// connection point makes the next add_ of any event call Init
									// again.
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_ActionPhaseChanged (IControlActionEvents_ActionPhaseChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionEvents_SinkHelper EvSink = new IControlActionEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				// The phase-change slot is the only one filled, tying this sink to
				// remove_ActionPhaseChanged.
				EvSink.m_ActionPhaseChangedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_ActionPhaseChanged (IControlActionEvents_ActionPhaseChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionEvents_SinkHelper EvSink = (IControlActionEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (EvSink.m_ActionPhaseChangedDelegate != null &&  EvSink.m_ActionPhaseChangedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_CurrentProgressDescriptionChanged (IControlActionEvents_CurrentProgressDescriptionChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionEvents_SinkHelper EvSink = new IControlActionEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				// The description handler is stored after Advise, so a callback arriving in
				// between finds a null slot and is ignored.
				EvSink.m_CurrentProgressDescriptionChangedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_CurrentProgressDescriptionChanged (IControlActionEvents_CurrentProgressDescriptionChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionEvents_SinkHelper EvSink = (IControlActionEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (EvSink.m_CurrentProgressDescriptionChangedDelegate != null &&  EvSink.m_CurrentProgressDescriptionChangedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_EstimatedRemainingTimeReestimated (IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionEvents_SinkHelper EvSink = new IControlActionEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				// Each such add costs one Advise on the shared connection point.
				EvSink.m_EstimatedRemainingTimeReestimatedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_EstimatedRemainingTimeReestimated (IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionEvents_SinkHelper EvSink = (IControlActionEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (EvSink.m_EstimatedRemainingTimeReestimatedDelegate != null &&  EvSink.m_EstimatedRemainingTimeReestimatedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}

		// Connets the interface.
		public void add_AvailabilityChanged (IControlActionEvents_AvailabilityChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				IControlActionEvents_SinkHelper EvSink = new IControlActionEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				// Availability events reach this handler through its own sink; handlers for other
				// events on the same provider get separate sinks.
				EvSink.m_AvailabilityChangedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_AvailabilityChanged (IControlActionEvents_AvailabilityChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							IControlActionEvents_SinkHelper EvSink = (IControlActionEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Only the availability slot is compared, so a handler added through
							// another add_ method is never removed here.
							if (EvSink.m_AvailabilityChangedDelegate != null &&  EvSink.m_AvailabilityChangedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}
		#endregion IConnectionPoint functions


		#region Construction and Destruction
		public IControlActionEvents_EventProvider(object container)
		{
			// Only the weak reference is kept, and the lookup waits for the first add.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
		}


		/// <summary>
		/// Detaches sinks of all five events in list order before releasing the connection point.
		/// </summary>
		public void Dispose() 
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IControlActionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
		#endregion Construction and Destruction


		#region private variables
		private WeakReference m_wkConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint	m_ConnectionPoint;



		#endregion  private variables
	}
	#endregion IControlActionEvents Interface

	#region ITransferActionEvents Interface
	/// <summary>
	/// Sink for ITransferActionEvents, which has a single callback. Every sink this provider
	/// creates therefore holds an AvailabilityChanged delegate.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ITransferActionEvents_SinkHelper : ITransferActionEvents
	{
		/// <summary>
		/// Cookie from Advise, returned to Unadvise on removal or Dispose.
		/// </summary>
		public int                                                    m_dwCookie;
		public ITransferActionEvents_AvailabilityChangedEventHandler  m_AvailabilityChangedDelegate;

		public void AvailabilityChanged (AvailabilityStatusInfo available)
		{
			if (m_AvailabilityChangedDelegate != null)
				m_AvailabilityChangedDelegate (available);
		}

		internal ITransferActionEvents_SinkHelper ()
		{
			m_dwCookie = 0;
			m_AvailabilityChangedDelegate = null;
		}
	}

	internal sealed partial class ITransferActionEvents_EventProvider : ITransferActionEvents_Event, IDisposable
	{
		#region IConnectionPoint functions
		/// <summary>
		/// Looks up the ITransferActionEvents connection point on the weakly held container and
		/// starts an empty list.
		/// </summary>
		private void Init ()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// IID passed to FindConnectionPoint. It must name the interface that
			// ITransferActionEvents_SinkHelper implements.
			Guid tmpIID = new Guid (0x1462ef66, 0x5c49, 0x450e, 0xaf, 0x50, 0x1c, 0xbb, 0x9f, 0x0b, 0x30, 0x49);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;

			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		// Connets the interface.
		public void add_AvailabilityChanged (ITransferActionEvents_AvailabilityChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init ();
				}
				// A new sink per handler, so the same handler added twice runs twice per event.
				ITransferActionEvents_SinkHelper EvSink = new ITransferActionEvents_SinkHelper();
				int tmp = 0;
				m_ConnectionPoint.Advise (EvSink, out tmp);
				EvSink.m_dwCookie = tmp;
				EvSink.m_AvailabilityChangedDelegate = TheDelegate;
				m_aEventSinkHelpers.Add (EvSink);
			}
		}

		// Disconnects the interface.
		public void remove_AvailabilityChanged (ITransferActionEvents_AvailabilityChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Every sink here holds an availability handler, so the list count is the
					// number of handlers added and not yet removed. Example: after two adds, the
					// first remove sees Count 2 and keeps the connection; the second sees Count 1
					// and releases it.
					int Count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < Count)
					{
						do
						{
							ITransferActionEvents_SinkHelper EvSink = (ITransferActionEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (EvSink.m_AvailabilityChangedDelegate != null &&  EvSink.m_AvailabilityChangedDelegate.Equals (TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise (EvSink.m_dwCookie);
								if (Count <= 1)
								{
									Marshal.ReleaseComObject (m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index ++;
						}while (index < Count);
					}
				}
			}
		}
		#endregion IConnectionPoint functions


		#region Construction and Destruction
		public ITransferActionEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
		}


		/// <summary>
		/// Unadvises each remaining handler's sink and releases the connection point. A later add_
		/// reconnects through Init.
		/// </summary>
		public void Dispose() 
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (ITransferActionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
		#endregion Construction and Destruction


		#region private variables
		private WeakReference m_wkConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Its null state is what makes add_AvailabilityChanged run Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint	m_ConnectionPoint;



		#endregion  private variables
	}
	#endregion ITransferActionEvents Interface

	#region IRecoveryEvents Interface
	/// <summary>
	/// Sink for IRecoveryEvents with one delegate slot. It passes the flag from the COM source to
	/// that delegate when the delegate is set.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IRecoveryEvents_SinkHelper : IRecoveryEvents
	{
		/// <summary>
		/// Holds the Advise cookie for whichever code registers this sink.
		/// </summary>
		public int                                                    m_dwCookie;
		public IRecoveryEvents_IsRecoveryNeededChangedEventHandler    m_IsRecoveryNeededChangedDelegate;

		/// <summary>
		/// The flag is forwarded unchanged; with no delegate set, the callback does nothing.
		/// </summary>
		public void IsRecoveryNeededChanged (bool needed)
		{
			if (m_IsRecoveryNeededChangedDelegate != null)
				m_IsRecoveryNeededChangedDelegate (needed);
		}

		/// <summary>
		/// Starts unregistered, with no cookie and no handler.
		/// </summary>
		internal IRecoveryEvents_SinkHelper ()
		{
			m_dwCookie = 0;
			m_IsRecoveryNeededChangedDelegate = null;
		}
	}
	#endregion IRecoveryEvents Interface
}
