/*
 * Connects COM connection-point events to .NET delegates for the holder insertion cycle, vacuum
 * heating preparation and vacuum event interfaces. Each event provider holds the COM source only
 * through a weak reference. On the first add_ call it looks up one connection point by a fixed
 * interface id. Every handler added then gets its own sink helper, which is advised on that
 * connection point and kept, with its cookie, in a list shared by all of the provider's events. A
 * sink helper forwards each incoming COM call to the single delegate it carries. remove_ unadvises
 * the first matching helper and releases the connection point once no helpers are left; Dispose
 * unadvises them all. Every access to the list and the connection point is serialized on the
 * provider's own monitor.
 */
namespace RenleFen {
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using RenleFen;
	using System.Runtime.InteropServices.ComTypes;

	sealed internal partial class IHolderInsertionCycle2Events_EventProvider : IHolderInsertionCycle2Events_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the COM source alive. Init reads Target, so the
		/// source must still be alive whenever a connection has to be set up.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer = null;
		/// <summary>
		/// Holds one sink helper per added handler, whatever the event. Init creates it together
		/// with m_ConnectionPoint, and the last removal or Dispose sets both back to null.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;
		/// <summary>
		/// A null value means nothing is advised; the next add_ call runs Init before advising.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
		/// <summary>
		/// Callers run this only while holding the lock on this and only while m_ConnectionPoint is
		/// null. If the weak target has been collected, the cast gives null and the
		/// FindConnectionPoint call throws before any field changes.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Guid(byte[]) takes exactly 16 bytes. This identifies the outgoing interface whose
			// connection point is requested from the container.
			System.Guid guid = new System.Guid(new byte[] { 150, 14, 230, 54, 198, 173, 212, 77, 145, 251, 52, 242, 211, 26, 101, 163 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = pCP;
			// Starts empty. Any earlier list was set to null when the connection point was last
			// released.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Subscribes by giving the handler its own advised sink helper rather than combining
		/// delegates. Two handlers give two Advise connections, and the source calls both.
		/// </summary>
		public void add_StateChanged(RenleFen.IHolderInsertionCycle2Events_StateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// lockTaken becomes true only once the monitor is held, so the finally block never
				// exits a lock this call did not take.
				System.Threading.Monitor.Enter(this, ref lockTaken);
				// Connection setup is lazy and happens only once per connected period, under the
				// same lock that guards the list.
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				// Only the StateChanged field is set on this helper. Its other event methods find
				// null delegates and do nothing.
				IHolderInsertionCycle2Events_SinkHelper helper = new IHolderInsertionCycle2Events_SinkHelper();
				int cookie = 0;
				// If Advise throws, the helper is never added and the lock is still released. The
				// list then holds only helpers that really are advised.
				m_ConnectionPoint.Advise(helper, out cookie);
				// The cookie is the only way to disconnect this helper later, through Unadvise in
				// remove_ or Dispose.
				helper.m_dwCookie = cookie;
				helper.m_StateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Disconnects at most one helper, the first one whose StateChanged delegate equals
		/// handler. If the same handler was added twice, it must be removed twice. A handler that
		/// was never added, or a null handler, changes nothing.
		/// </summary>
		public void remove_StateChanged(RenleFen.IHolderInsertionCycle2Events_StateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					// The count is read once. The loop breaks right after RemoveAt, so the
					// shrinking list is never indexed past its end.
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IHolderInsertionCycle2Events_SinkHelper helper = ((IHolderInsertionCycle2Events_SinkHelper)(m_aEventSinkHelpers[index]));
						// Helpers created for other events have this field null, so they are
						// skipped. This keeps remove_StateChanged from detaching another event's
						// subscription.
						if (((helper.m_StateChangedDelegate != null) 
									&& helper.m_StateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							// Runs after the helper is already out of the list, so it is detached
							// even if this call throws.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// count covers helpers of every event. For example, with one
							// StateChanged and one InsertionTypeChanged helper, count is 2, so
							// removing either leaves the connection point in place.
							if ((count > 1))
							{
								break;
							}
							// The removed helper was the only one left. Releasing the connection
							// point and clearing both fields makes the next add_ call run Init
							// again.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same subscribe sequence as add_StateChanged, except that the handler goes into the
		/// helper's RemainingPumpTimeChanged field. The new helper shares the one connection point
		/// and list.
		/// </summary>
		public void add_RemainingPumpTimeChanged(RenleFen.IHolderInsertionCycle2Events_RemainingPumpTimeChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IHolderInsertionCycle2Events_SinkHelper helper = new IHolderInsertionCycle2Events_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_RemainingPumpTimeChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Matches only helpers whose RemainingPumpTimeChanged field equals handler. The connection
		/// point is released only when the list held a single helper in total.
		/// </summary>
		public void remove_RemainingPumpTimeChanged(RenleFen.IHolderInsertionCycle2Events_RemainingPumpTimeChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IHolderInsertionCycle2Events_SinkHelper helper = ((IHolderInsertionCycle2Events_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_RemainingPumpTimeChangedDelegate != null) 
									&& helper.m_RemainingPumpTimeChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Adds an InsertionTypeChanged subscription as a separate advised helper, running Init
		/// first if no connection point is held.
		/// </summary>
		public void add_InsertionTypeChanged(RenleFen.IHolderInsertionCycle2Events_InsertionTypeChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IHolderInsertionCycle2Events_SinkHelper helper = new IHolderInsertionCycle2Events_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_InsertionTypeChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Removes the first helper whose InsertionTypeChanged delegate equals handler, and tears
		/// the connection down if it was the last helper of any kind.
		/// </summary>
		public void remove_InsertionTypeChanged(RenleFen.IHolderInsertionCycle2Events_InsertionTypeChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IHolderInsertionCycle2Events_SinkHelper helper = ((IHolderInsertionCycle2Events_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_InsertionTypeChangedDelegate != null) 
									&& helper.m_InsertionTypeChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException here if container does not implement
		/// IConnectionPointContainer. Nothing is advised until an add_ call.
		/// </summary>
		public IHolderInsertionCycle2Events_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Disconnects every remaining helper and drops the connection point. A second call, or a
		/// call with nothing subscribed, finds m_ConnectionPoint null and does nothing.
		/// </summary>
		public void Dispose()
		{
			// lock(this) takes the same monitor as the Monitor.Enter(this) calls in add_ and
			// remove_, so Dispose cannot run in the middle of one of them.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each helper holds its own cookie, so each one is unadvised separately before
					// the shared connection point is released.
					foreach (IHolderInsertionCycle2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// ClassInterfaceType.None means COM sees only the implemented event interface, not a generated
	/// class interface. FHidden keeps the type out of type-library browsing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper : IVacuumHeatingPreparationAndRecoveryEvents
	{
		/// <summary>
		/// The only target this helper forwards to. It is set by the provider just after Advise.
		/// </summary>
		public RenleFen.IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler m_HeatingPreparationStateChangedDelegate = null;
		/// <summary>
		/// Set from the Advise call. The provider passes it back to Unadvise.
		/// </summary>
		public int m_dwCookie = 0;
		/// <summary>
		/// Called by the COM source. The state is passed through unchanged, and nothing happens if
		/// no delegate is set.
		/// </summary>
		public void HeatingPreparationStateChanged(RenleFen.enVacuumHeatingPreparationAndRecoveryState State)
		{
			if ((m_HeatingPreparationStateChangedDelegate != null))
			{
				m_HeatingPreparationStateChangedDelegate(State);
			}
		}
		/// <summary>
		/// Internal, so helpers come only from the provider's add_ methods. Both fields start empty
		/// until that method fills them in.
		/// </summary>
		internal IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_HeatingPreparationStateChangedDelegate = null;
		}
	}

	sealed internal partial class IVacuumHeatingPreparationAndRecoveryEvents_EventProvider : IVacuumHeatingPreparationAndRecoveryEvents_Event, IDisposable
	{
		/// <summary>
		/// Same weak-reference ownership rule as the holder insertion provider. This source must be
		/// alive whenever Init runs.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer = null;
		/// <summary>
		/// Shares the null/non-null state of m_ConnectionPoint and holds one helper per added
		/// handler.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
		/// <summary>
		/// Looks up this interface's connection point. It runs under the lock and only while
		/// m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Exactly 16 bytes for Guid(byte[]). This selects the heating preparation event
			// interface on the container.
			System.Guid guid = new System.Guid(new byte[] { 9, 200, 33, 221, 245, 217, 93, 76, 141, 194, 148, 143, 25, 91, 27, 23 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// This interface has one event, so every helper here carries a
		/// HeatingPreparationStateChanged delegate. Each add_ call still creates a separate Advise
		/// connection.
		/// </summary>
		public void add_HeatingPreparationStateChanged(RenleFen.IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper helper = new IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper();
				int cookie = 0;
				// A throw from Advise leaves the list unchanged, and the finally block still
				// releases the lock.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_HeatingPreparationStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Since every helper here has this delegate set, the first helper that equals handler is
		/// removed. Duplicates need one removal each.
		/// </summary>
		public void remove_HeatingPreparationStateChanged(RenleFen.IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper helper = ((IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_HeatingPreparationStateChangedDelegate != null) 
									&& helper.m_HeatingPreparationStateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// For example, two subscriptions give count 2: the first removal keeps
							// the connection, and the second, seeing count 1, releases it.
							if ((count > 1))
							{
								break;
							}
							// Clearing both fields returns the provider to its initial state, so a
							// later add_ call reconnects through Init.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Only stores the weak reference. A container of the wrong COM type fails at the cast.
		/// </summary>
		public IVacuumHeatingPreparationAndRecoveryEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Unadvises every cookie still listed, then releases the connection point. It is
		/// idempotent because the fields are nulled.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IVacuumHeatingPreparationAndRecoveryEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Receives all seven vacuum events. Each instance is made for one event and holds one
	/// delegate, so for a given incoming call only helpers created for that event do anything.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IVacuumEvents_SinkHelper : IVacuumEvents
	{
		/// <summary>
		/// For example, with two StateChanged helpers and one ColumnValvesStateChanged helper
		/// advised, a StateChanged call from the source reaches all three helpers, and two of them
		/// invoke a delegate.
		/// </summary>
		public RenleFen.IVacuumEvents_StateChangedEventHandler m_StateChangedDelegate = null;
		public RenleFen.IVacuumEvents_ColumnValvesStateChangedEventHandler m_ColumnValvesStateChangedDelegate = null;
		public RenleFen.IVacuumEvents_BufferCycleStateChangedEventHandler m_BufferCycleStateChangedDelegate = null;
		public RenleFen.IVacuumEvents_AirlockTMPStateChangedEventHandler m_AirlockTMPStateChangedDelegate = null;
		public RenleFen.IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler m_RemainingAirlockPumpTimeChangedDelegate = null;
		public RenleFen.IVacuumEvents_VacuumErrorOccurredEventHandler m_VacuumErrorOccurredDelegate = null;
		public RenleFen.IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler m_SupportExtendedHolderInsertionsChangedDelegate = null;
		/// <summary>
		/// Cookie from Advise, used by the provider to unadvise this one helper.
		/// </summary>
		public int m_dwCookie = 0;
		public void StateChanged(RenleFen.enVacuumState State)
		{
			if ((m_StateChangedDelegate != null))
			{
				m_StateChangedDelegate(State);
			}
		}
		public void ColumnValvesStateChanged(RenleFen.enColumnValvesState State)
		{
			if ((m_ColumnValvesStateChangedDelegate != null))
			{
				m_ColumnValvesStateChangedDelegate(State);
			}
		}
		public void BufferCycleStateChanged(RenleFen.enBufferCycleState State)
		{
			if ((m_BufferCycleStateChangedDelegate != null))
			{
				m_BufferCycleStateChangedDelegate(State);
			}
		}
		public void AirlockTMPStateChanged(RenleFen.enAirlockTMPState State)
		{
			if ((m_AirlockTMPStateChangedDelegate != null))
			{
				m_AirlockTMPStateChangedDelegate(State);
			}
		}
		/// <summary>
		/// The remaining time is passed through as given; no unit or range is checked here.
		/// </summary>
		public void RemainingAirlockPumpTimeChanged(int RemainingTime)
		{
			if ((m_RemainingAirlockPumpTimeChangedDelegate != null))
			{
				m_RemainingAirlockPumpTimeChangedDelegate(RemainingTime);
			}
		}
		/// <summary>
		/// Forwards both the error type and the message unchanged. A null message is passed on as
		/// is.
		/// </summary>
		public void VacuumErrorOccurred(RenleFen.enVacuumErrorType errorType, string errorMessage)
		{
			if ((m_VacuumErrorOccurredDelegate != null))
			{
				m_VacuumErrorOccurredDelegate(errorType, errorMessage);
			}
		}
		public void SupportExtendedHolderInsertionsChanged(bool IsSupported)
		{
			if ((m_SupportExtendedHolderInsertionsChangedDelegate != null))
			{
				m_SupportExtendedHolderInsertionsChangedDelegate(IsSupported);
			}
		}
		/// <summary>
		/// Starts with no delegates and a zero cookie. The provider's add_ method sets exactly one
		/// delegate after advising.
		/// </summary>
		internal IVacuumEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_StateChangedDelegate = null;
			m_ColumnValvesStateChangedDelegate = null;
			m_BufferCycleStateChangedDelegate = null;
			m_AirlockTMPStateChangedDelegate = null;
			m_RemainingAirlockPumpTimeChangedDelegate = null;
			m_VacuumErrorOccurredDelegate = null;
			m_SupportExtendedHolderInsertionsChangedDelegate = null;
		}
	}

	sealed internal partial class IVacuumEvents_EventProvider : IVacuumEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak link to the vacuum event source. It must still resolve when Init runs.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer = null;
		/// <summary>
		/// One entry per add_ call across all seven events. It is null whenever no connection point
		/// is held.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// A 16-byte id selecting the vacuum event interface's connection point.
			System.Guid guid = new System.Guid(new byte[] { 111, 194, 233, 158, 64, 175, 16, 68, 156, 127, 89, 249, 216, 175, 173, 10 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each subscription is its own Advise connection carrying only the StateChanged delegate.
		/// </summary>
		public void add_StateChanged(RenleFen.IVacuumEvents_StateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				// The helper is listed only after Advise succeeds, so every listed helper has a
				// valid cookie.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_StateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// The field test skips helpers made for the other six events. Only the first equal
		/// StateChanged handler is removed.
		/// </summary>
		public void remove_StateChanged(RenleFen.IVacuumEvents_StateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_StateChangedDelegate != null) 
									&& helper.m_StateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// count includes helpers of all seven events. The connection is kept
							// while any other subscription remains.
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Adds a ColumnValvesStateChanged subscription using the shared connection point, creating
		/// it first if needed.
		/// </summary>
		public void add_ColumnValvesStateChanged(RenleFen.IVacuumEvents_ColumnValvesStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ColumnValvesStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Removes the first matching ColumnValvesStateChanged helper. If the removed helper was
		/// the only one listed, the connection point is released.
		/// </summary>
		public void remove_ColumnValvesStateChanged(RenleFen.IVacuumEvents_ColumnValvesStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_ColumnValvesStateChangedDelegate != null) 
									&& helper.m_ColumnValvesStateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same sequence: lazy Init, a new helper, Advise, then store the cookie and the
		/// BufferCycleStateChanged delegate.
		/// </summary>
		public void add_BufferCycleStateChanged(RenleFen.IVacuumEvents_BufferCycleStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BufferCycleStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Helpers for other events have a null BufferCycleStateChanged field and are never removed
		/// here.
		/// </summary>
		public void remove_BufferCycleStateChanged(RenleFen.IVacuumEvents_BufferCycleStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_BufferCycleStateChangedDelegate != null) 
									&& helper.m_BufferCycleStateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Advises a new helper whose only delegate is the AirlockTMPStateChanged handler.
		/// </summary>
		public void add_AirlockTMPStateChanged(RenleFen.IVacuumEvents_AirlockTMPStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_AirlockTMPStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Removes one AirlockTMPStateChanged subscription per call. The same handler added twice
		/// needs two calls.
		/// </summary>
		public void remove_AirlockTMPStateChanged(RenleFen.IVacuumEvents_AirlockTMPStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_AirlockTMPStateChangedDelegate != null) 
									&& helper.m_AirlockTMPStateChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Advises a new helper for RemainingAirlockPumpTimeChanged on the shared connection point.
		/// </summary>
		public void add_RemainingAirlockPumpTimeChanged(RenleFen.IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_RemainingAirlockPumpTimeChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Detaches the first helper whose RemainingAirlockPumpTimeChanged delegate equals handler.
		/// A null handler never matches.
		/// </summary>
		public void remove_RemainingAirlockPumpTimeChanged(RenleFen.IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_RemainingAirlockPumpTimeChangedDelegate != null) 
									&& helper.m_RemainingAirlockPumpTimeChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Advises a new helper for VacuumErrorOccurred, whose handler takes both the error type
		/// and the message.
		/// </summary>
		public void add_VacuumErrorOccurred(RenleFen.IVacuumEvents_VacuumErrorOccurredEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_VacuumErrorOccurredDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Removes the first equal VacuumErrorOccurred helper, and releases the connection if it
		/// was the last listed helper.
		/// </summary>
		public void remove_VacuumErrorOccurred(RenleFen.IVacuumEvents_VacuumErrorOccurredEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_VacuumErrorOccurredDelegate != null) 
									&& helper.m_VacuumErrorOccurredDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Advises a new helper for SupportExtendedHolderInsertionsChanged on the shared connection
		/// point.
		/// </summary>
		public void add_SupportExtendedHolderInsertionsChanged(RenleFen.IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IVacuumEvents_SinkHelper helper = new IVacuumEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_SupportExtendedHolderInsertionsChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Last removal method of this provider. It follows the same match, Unadvise and
		/// conditional release steps as the others.
		/// </summary>
		public void remove_SupportExtendedHolderInsertionsChanged(RenleFen.IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1))
					{
						IVacuumEvents_SinkHelper helper = ((IVacuumEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((helper.m_SupportExtendedHolderInsertionsChangedDelegate != null) 
									&& helper.m_SupportExtendedHolderInsertionsChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// When count was 1, the list is now empty, so the code falls through
							// to release the connection point.
							if ((count > 1))
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Stores the vacuum source weakly. The cast fails immediately for objects that are not
		/// connection-point containers.
		/// </summary>
		public IVacuumEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Tears down every vacuum subscription at once, whichever events they belong to.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each listed helper is unadvised by its own cookie before the single
					// ReleaseComObject call on the connection point.
					foreach (IVacuumEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}

}
