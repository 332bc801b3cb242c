/*
 * Turns COM connection-point callbacks from temperature-control, autoloader-vacuum and
 * sample-manager event sources into calls on .NET delegates. Each sink helper implements one event
 * interface and passes each callback on to the matching delegate field, if that field is set. Each
 * event provider keeps a weak reference to the source's connection-point container and looks up
 * the connection point the first time a handler is added. It then creates one sink per added
 * handler, registers it with Advise and keeps it in a list so its cookie can be passed to Unadvise
 * later. Every add, remove and Dispose call locks on the provider instance, so these calls never
 * overlap on one provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using RenleFen;

namespace DaldeFen
{
	/// <summary>
	/// Receives callbacks for the two-event temperature interface. One instance is created and
	/// advised per added handler, so exactly one of its two delegate fields is set and the other
	/// callback is ignored.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITemperatureControl2Events_SinkHelper : ITemperatureControl2Events
	{
		/// <summary>
		/// The null check matters because the sink is advised before its delegate is assigned, and
		/// only one delegate is ever set. A callback that arrives in between, or one for the event
		/// this sink was not created for, is dropped.
		/// </summary>
		public void CurrentStateChanged(enTemperatureStateID newState)
		{
			if (this.m_CurrentStateChangedDelegate != null)
			{
				this.m_CurrentStateChangedDelegate(newState);
			}
		}

		public void RequestedStateChanged(enTemperatureStateID newState)
		{
			if (this.m_RequestedStateChangedDelegate != null)
			{
				this.m_RequestedStateChangedDelegate(newState);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly creates sinks; the provider's add methods do.
		/// </summary>
		internal ITemperatureControl2Events_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_CurrentStateChangedDelegate = null;
			this.m_RequestedStateChangedDelegate = null;
		}

		/// <summary>
		/// Set by add_CurrentStateChanged and compared by value in remove_CurrentStateChanged to
		/// find this sink again.
		/// </summary>
		public ITemperatureControl2Events_CurrentStateChangedEventHandler m_CurrentStateChangedDelegate;

		public ITemperatureControl2Events_RequestedStateChangedEventHandler m_RequestedStateChangedDelegate;

		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink. Unadvise needs it to detach
		/// exactly this sink. It stays 0 until Advise returns.
		/// </summary>
		public int m_dwCookie;
	}

	internal sealed partial class ITemperatureControl2Events_EventProvider : ITemperatureControl2Events_Event, IDisposable
	{
		/// <summary>
		/// Called lazily from the add methods while the lock is held, each time the connection
		/// point is null: on first use, after the last handler is removed, or after Dispose. It
		/// replaces the sink list with an empty one.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// Needs the event source to still be alive. If the weakly held container has been
			// collected, Target is null and the FindConnectionPoint call below throws, so the add
			// fails.
			IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.m_wkConnectionPointContainer.Target;
			// Interface identifier of the outgoing event interface whose connection point is
			// requested. It is built from a 16-byte array in Guid(byte[]) layout.
			Guid riid = new Guid(new byte[]
			{
				193,
				167,
				101,
				206,
				167,
				37,
				196,
				68,
				182,
				206,
				71,
				166,
				254,
				86,
				194,
				207
			});
			// If this throws, m_ConnectionPoint stays null and no list is created, so the next add
			// tries again.
			connectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a new sink, so adding the same handler twice gives two sinks and two
		/// callbacks per event. Each copy has to be removed separately.
		/// </summary>
		public void add_CurrentStateChanged(ITemperatureControl2Events_CurrentStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// A separate sink per handler lets remove detach one handler with its own cookie
				// without touching the others.
				ITemperatureControl2Events_SinkHelper sinkHelper = new ITemperatureControl2Events_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the sink is never added to the list and the finally block
				// still releases the lock.
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_CurrentStateChangedDelegate = handler;
				// The list owns the sinks: it is the only record of their cookies for the remove
				// methods and Dispose.
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes at most one registration: the first sink, in add order, whose
		/// CurrentStateChanged delegate equals the handler. Delegate equality compares target and
		/// method. Nothing happens if the list is null or no sink matches.
		/// </summary>
		public void remove_CurrentStateChanged(ITemperatureControl2Events_CurrentStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read before RemoveAt. This is safe only because the loop breaks
					// right after the first removal.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITemperatureControl2Events_SinkHelper sinkHelper = (ITemperatureControl2Events_SinkHelper)this.m_aEventSinkHelpers[i];
						// The null check skips sinks created for the other event, whose delegate
						// for this event is never set.
						if (sinkHelper.m_CurrentStateChangedDelegate != null && sinkHelper.m_CurrentStateChangedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							// The sink is taken out of the list before Unadvise. If Unadvise
							// throws, the sink has still left the list and the exception
							// propagates after the lock is released.
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count is the size before removal, so this branch runs when the
							// removed sink was the last one. Example: with one sink, count is 1,
							// so the connection point is released and both fields are nulled, and
							// the next add calls Init again. With three sinks, count is 3 and the
							// connection point stays.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_RequestedStateChanged(ITemperatureControl2Events_RequestedStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITemperatureControl2Events_SinkHelper sinkHelper = new ITemperatureControl2Events_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_RequestedStateChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_RequestedStateChanged(ITemperatureControl2Events_RequestedStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITemperatureControl2Events_SinkHelper sinkHelper = (ITemperatureControl2Events_SinkHelper)this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_RequestedStateChangedDelegate != null && sinkHelper.m_RequestedStateChangedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only a weak reference is kept, so the provider does not keep the event source alive. The
		/// cast throws InvalidCastException if eventSource is not an IConnectionPointContainer.
		/// </summary>
		public ITemperatureControl2Events_EventProvider(Object eventSource)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)eventSource);
		}

		/// <summary>
		/// Unadvises every remaining sink and releases the connection point. A second call finds
		/// m_ConnectionPoint null and does nothing more. An add after Dispose calls Init and
		/// subscribes again.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					// If an Unadvise throws, the loop stops: the connection point is not released
					// and the fields keep their values.
					foreach (ITemperatureControl2Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			// Runs after the lock is released. It tells the runtime not to run a finalizer for
			// this instance.
			GC.SuppressFinalize(this);
		}

		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Holds the sink helpers in add order. It is null before the first add and after the last
		/// removal or Dispose. It is created and released together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no subscription is active. The add methods use this field, not the list, to
		/// decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// Same pattern as the two-event sink, with a third callback that reports an action and an
	/// integer result. Only the delegate for the event its sink was created for is set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITemperatureControl3Events_SinkHelper : ITemperatureControl3Events
	{
		public void CurrentStateChanged(enTemperatureStateID newState)
		{
			if (this.m_CurrentStateChangedDelegate != null)
			{
				this.m_CurrentStateChangedDelegate(newState);
			}
		}

		public void RequestedStateChanged(enTemperatureStateID newState)
		{
			if (this.m_RequestedStateChangedDelegate != null)
			{
				this.m_RequestedStateChangedDelegate(newState);
			}
		}

		/// <summary>
		/// Passes action and result through unchanged. Their meaning is defined by the event
		/// source.
		/// </summary>
		public void onAsyActionFinished(enTemperatureControlActions action, int result)
		{
			if (this.m_onAsyActionFinishedDelegate != null)
			{
				this.m_onAsyActionFinishedDelegate(action, result);
			}
		}

		internal ITemperatureControl3Events_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_CurrentStateChangedDelegate = null;
			this.m_RequestedStateChangedDelegate = null;
			this.m_onAsyActionFinishedDelegate = null;
		}

		public ITemperatureControl3Events_CurrentStateChangedEventHandler m_CurrentStateChangedDelegate;

		public ITemperatureControl3Events_RequestedStateChangedEventHandler m_RequestedStateChangedDelegate;

		public ITemperatureControl3Events_onAsyActionFinishedEventHandler m_onAsyActionFinishedDelegate;

		public int m_dwCookie;
	}

	internal sealed partial class ITemperatureControl3Events_EventProvider : ITemperatureControl3Events_Event, IDisposable
	{
		/// <summary>
		/// Same lazy lookup as the other Init methods, but for this interface's own identifier. The
		/// add methods for all three events share one connection point and one list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.m_wkConnectionPointContainer.Target;
			Guid riid = new Guid(new byte[]
			{
				196,
				177,
				178,
				39,
				216,
				218,
				161,
				70,
				128,
				123,
				184,
				216,
				233,
				107,
				219,
				187
			});
			connectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Same add sequence as the other providers: lazy Init, Advise a new sink, store its
		/// cookie, set one delegate, then add the sink to the list.
		/// </summary>
		public void add_CurrentStateChanged(ITemperatureControl3Events_CurrentStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITemperatureControl3Events_SinkHelper sinkHelper = new ITemperatureControl3Events_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_CurrentStateChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Finds the first sink whose CurrentStateChanged delegate equals the handler. Sinks for
		/// the other two events share the list but are skipped because their field is null.
		/// </summary>
		public void remove_CurrentStateChanged(ITemperatureControl3Events_CurrentStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITemperatureControl3Events_SinkHelper sinkHelper = (ITemperatureControl3Events_SinkHelper)this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_CurrentStateChangedDelegate != null && sinkHelper.m_CurrentStateChangedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Because all three events share the list, removing the last sink of
							// any event releases the connection point only when no sinks for the
							// other events remain either.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_RequestedStateChanged(ITemperatureControl3Events_RequestedStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITemperatureControl3Events_SinkHelper sinkHelper = new ITemperatureControl3Events_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_RequestedStateChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_RequestedStateChanged(ITemperatureControl3Events_RequestedStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITemperatureControl3Events_SinkHelper sinkHelper = (ITemperatureControl3Events_SinkHelper)this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_RequestedStateChangedDelegate != null && sinkHelper.m_RequestedStateChangedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a separate sink for onAsyActionFinished; it does not share a sink with state-change
		/// handlers added to the same provider.
		/// </summary>
		public void add_onAsyActionFinished(ITemperatureControl3Events_onAsyActionFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITemperatureControl3Events_SinkHelper sinkHelper = new ITemperatureControl3Events_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_onAsyActionFinishedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on m_onAsyActionFinishedDelegate only, so removing a handler that was added for
		/// a different event of this provider finds nothing.
		/// </summary>
		public void remove_onAsyActionFinished(ITemperatureControl3Events_onAsyActionFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITemperatureControl3Events_SinkHelper sinkHelper = (ITemperatureControl3Events_SinkHelper)this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_onAsyActionFinishedDelegate != null && sinkHelper.m_onAsyActionFinishedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same weak-reference setup as the other providers; the connection point is not looked up
		/// until the first add.
		/// </summary>
		public ITemperatureControl3Events_EventProvider(Object eventSource)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)eventSource);
		}

		/// <summary>
		/// Unadvises the sinks for all three events in one pass, because they share a single list.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (ITemperatureControl3Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}

		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// Receives vacuum callbacks: a turbo flag, a pressure measurement and the finish of an
	/// asynchronous action. Each is passed on only if its delegate is set.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IAutoloaderVacuumEvents_SinkHelper : IAutoloaderVacuumEvents
	{
		public void VacuumTurboChanged(bool isTurboAutoOff)
		{
			if (this.m_VacuumTurboChangedDelegate != null)
			{
				this.m_VacuumTurboChangedDelegate(isTurboAutoOff);
			}
		}

		/// <summary>
		/// The PressureMeasurementResult is handed to the delegate as received; this method does
		/// not read its contents.
		/// </summary>
		public void OnPressureChanged(PressureMeasurementResult val)
		{
			if (this.m_OnPressureChangedDelegate != null)
			{
				this.m_OnPressureChangedDelegate(val);
			}
		}

		public void onAsyActionFinished(enAutoloaderVacuumActions action, int result)
		{
			if (this.m_onAsyActionFinishedDelegate != null)
			{
				this.m_onAsyActionFinishedDelegate(action, result);
			}
		}

		internal IAutoloaderVacuumEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider stores the value returned by Advise.
			this.m_dwCookie = 0;
			this.m_VacuumTurboChangedDelegate = null;
			this.m_OnPressureChangedDelegate = null;
			this.m_onAsyActionFinishedDelegate = null;
		}

		public IAutoloaderVacuumEvents_VacuumTurboChangedEventHandler m_VacuumTurboChangedDelegate;

		public IAutoloaderVacuumEvents_OnPressureChangedEventHandler m_OnPressureChangedDelegate;

		public IAutoloaderVacuumEvents_onAsyActionFinishedEventHandler m_onAsyActionFinishedDelegate;

		public int m_dwCookie;
	}

	internal sealed partial class IAutoloaderVacuumEvents_EventProvider : IAutoloaderVacuumEvents_Event, IDisposable
	{
		/// <summary>
		/// Looks up the vacuum event connection point through the weakly held container and starts
		/// an empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.m_wkConnectionPointContainer.Target;
			Guid riid = new Guid(new byte[]
			{
				232,
				165,
				179,
				55,
				203,
				217,
				137,
				74,
				167,
				225,
				101,
				180,
				249,
				235,
				40,
				242
			});
			connectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Lazily connects, then advises a new sink whose only set delegate is for
		/// VacuumTurboChanged.
		/// </summary>
		public void add_VacuumTurboChanged(IAutoloaderVacuumEvents_VacuumTurboChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IAutoloaderVacuumEvents_SinkHelper sinkHelper = new IAutoloaderVacuumEvents_SinkHelper();
				int dwCookie = 0;
				// Advise comes before the delegate assignment, so a callback that arrives in
				// between reaches a null delegate and is dropped by the sink.
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_VacuumTurboChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_VacuumTurboChanged(IAutoloaderVacuumEvents_VacuumTurboChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IAutoloaderVacuumEvents_SinkHelper sinkHelper = (IAutoloaderVacuumEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// Only sinks created by add_VacuumTurboChanged have this delegate set, so
						// pressure and action sinks are never matched here.
						if (sinkHelper.m_VacuumTurboChangedDelegate != null && sinkHelper.m_VacuumTurboChangedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same sequence as the other add methods; a handler added here gets its own sink and
		/// cookie.
		/// </summary>
		public void add_OnPressureChanged(IAutoloaderVacuumEvents_OnPressureChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IAutoloaderVacuumEvents_SinkHelper sinkHelper = new IAutoloaderVacuumEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnPressureChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// With sinks for turbo, pressure and action in the list (count 3), removing the pressure
		/// handler leaves two sinks and keeps the connection point open.
		/// </summary>
		public void remove_OnPressureChanged(IAutoloaderVacuumEvents_OnPressureChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IAutoloaderVacuumEvents_SinkHelper sinkHelper = (IAutoloaderVacuumEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnPressureChangedDelegate != null && sinkHelper.m_OnPressureChangedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a handler for asynchronous action completion on its own sink.
		/// </summary>
		public void add_onAsyActionFinished(IAutoloaderVacuumEvents_onAsyActionFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IAutoloaderVacuumEvents_SinkHelper sinkHelper = new IAutoloaderVacuumEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_onAsyActionFinishedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes only the first matching registration; a handler that was added twice needs a
		/// second call.
		/// </summary>
		public void remove_onAsyActionFinished(IAutoloaderVacuumEvents_onAsyActionFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IAutoloaderVacuumEvents_SinkHelper sinkHelper = (IAutoloaderVacuumEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_onAsyActionFinishedDelegate != null && sinkHelper.m_onAsyActionFinishedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The eventSource must implement IConnectionPointContainer, or the cast here throws.
		/// </summary>
		public IAutoloaderVacuumEvents_EventProvider(Object eventSource)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)eventSource);
		}

		/// <summary>
		/// Releases the vacuum connection point after detaching every sink; afterwards the provider
		/// can subscribe again through an add method.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (IAutoloaderVacuumEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}

		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// Receives nine sample-manager callbacks and passes each one to its own delegate field only
	/// when that field is non-null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ISampleManagerEvents_SinkHelper : ISampleManagerEvents
	{
		/// <summary>
		/// Passes the feature status and availability flag together to the dock delegate,
		/// unchanged.
		/// </summary>
		public void OnDockCassetteStateChanged(enAutoloaderFeatureStatus State, bool isAvailable)
		{
			if (this.m_OnDockCassetteStateChangedDelegate != null)
			{
				this.m_OnDockCassetteStateChangedDelegate(State, isAvailable);
			}
		}

		public void OnUndockCassetteStateChanged(enAutoloaderFeatureStatus State, bool isAvailable)
		{
			if (this.m_OnUndockCassetteStateChangedDelegate != null)
			{
				this.m_OnUndockCassetteStateChangedDelegate(State, isAvailable);
			}
		}

		public void OnCassetteInDockerChanged(bool isPresent)
		{
			if (this.m_OnCassetteInDockerChangedDelegate != null)
			{
				this.m_OnCassetteInDockerChangedDelegate(isPresent);
			}
		}

		/// <summary>
		/// OnProgressDetailsChanged and OnProgressChanged take the same parameter type but use
		/// separate delegate fields, so a handler set for one does not receive the other.
		/// </summary>
		public void OnProgressDetailsChanged(enStatusDetails messageId)
		{
			if (this.m_OnProgressDetailsChangedDelegate != null)
			{
				this.m_OnProgressDetailsChangedDelegate(messageId);
			}
		}

		public void OnProgressChanged(enStatusDetails messageId)
		{
			if (this.m_OnProgressChangedDelegate != null)
			{
				this.m_OnProgressChangedDelegate(messageId);
			}
		}

		public void OnAutoloaderStateChanged(enAutoloaderState State)
		{
			if (this.m_OnAutoloaderStateChangedDelegate != null)
			{
				this.m_OnAutoloaderStateChangedDelegate(State);
			}
		}

		public void LeaveCartridgeOnStageChanged(bool isAvailable)
		{
			if (this.m_LeaveCartridgeOnStageChangedDelegate != null)
			{
				this.m_LeaveCartridgeOnStageChangedDelegate(isAvailable);
			}
		}

		/// <summary>
		/// The timestamp is passed on as a raw long; no conversion happens here.
		/// </summary>
		public void onLastCassetteLoadChanged(long timestamp)
		{
			if (this.m_onLastCassetteLoadChangedDelegate != null)
			{
				this.m_onLastCassetteLoadChangedDelegate(timestamp);
			}
		}

		/// <summary>
		/// Same shape as the other action-finished callbacks, typed with the sample-manager action
		/// enumeration.
		/// </summary>
		public void onAsyActionFinished(enSampleManagerActions action, int result)
		{
			if (this.m_onAsyActionFinishedDelegate != null)
			{
				this.m_onAsyActionFinishedDelegate(action, result);
			}
		}

		/// <summary>
		/// All nine delegates start null, so a fresh sink ignores every callback until one delegate
		/// is assigned.
		/// </summary>
		internal ISampleManagerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnDockCassetteStateChangedDelegate = null;
			this.m_OnUndockCassetteStateChangedDelegate = null;
			this.m_OnCassetteInDockerChangedDelegate = null;
			this.m_OnProgressDetailsChangedDelegate = null;
			this.m_OnProgressChangedDelegate = null;
			this.m_OnAutoloaderStateChangedDelegate = null;
			this.m_LeaveCartridgeOnStageChangedDelegate = null;
			this.m_onLastCassetteLoadChangedDelegate = null;
			this.m_onAsyActionFinishedDelegate = null;
		}

		public ISampleManagerEvents_OnDockCassetteStateChangedEventHandler m_OnDockCassetteStateChangedDelegate;

		public ISampleManagerEvents_OnUndockCassetteStateChangedEventHandler m_OnUndockCassetteStateChangedDelegate;

		public ISampleManagerEvents_OnCassetteInDockerChangedEventHandler m_OnCassetteInDockerChangedDelegate;

		public ISampleManagerEvents_OnProgressDetailsChangedEventHandler m_OnProgressDetailsChangedDelegate;

		public ISampleManagerEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;

		public ISampleManagerEvents_OnAutoloaderStateChangedEventHandler m_OnAutoloaderStateChangedDelegate;

		public ISampleManagerEvents_LeaveCartridgeOnStageChangedEventHandler m_LeaveCartridgeOnStageChangedDelegate;

		public ISampleManagerEvents_onLastCassetteLoadChangedEventHandler m_onLastCassetteLoadChangedDelegate;

		public ISampleManagerEvents_onAsyActionFinishedEventHandler m_onAsyActionFinishedDelegate;

		/// <summary>
		/// Cookie from Advise for this sink; 0 until it is assigned.
		/// </summary>
		public int m_dwCookie;
	}
}
