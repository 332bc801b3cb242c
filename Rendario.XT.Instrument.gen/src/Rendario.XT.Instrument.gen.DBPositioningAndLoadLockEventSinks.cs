/*
 * Routes callbacks from COM event sources for two interfaces, positioning and load-lock, into .NET
 * delegates. Each provider casts its source to IConnectionPointContainer and looks up one
 * connection point lazily, on the first handler added. Every added handler gets its own fresh sink
 * helper, which is advised separately, and the helper is kept with its cookie in a list shared by
 * all of the provider's events. The source calls each advised sink, and a sink forwards only to
 * the one delegate it was given. Removing the last handler, or disposing, releases the connection
 * point and drops the list, and every add, remove and Dispose path locks on the provider itself.
 */
namespace Rendario.XT.Instrument.gen
{
	using System.Runtime.InteropServices;
	/// <summary>
	/// COM-visible sink for the positioning events, with one instance per subscription. The
	/// provider fills in exactly one delegate field per instance, so the source's calls for every
	/// other event reach this sink and do nothing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IDBPositioningEvents_SinkHelper : IDBPositioningEvents
	{
		/// <summary>
		/// The delegate fields are public so the provider can assign them after Advise; a null
		/// field turns the matching callback into a no-op.
		/// </summary>
		public IDBPositioningEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate = null;
		public IDBPositioningEvents_OnUserLimitsChangedEventHandler m_OnUserLimitsChangedDelegate = null;
		public IDBPositioningEvents_OnStateChangeEventHandler m_OnStateChangeDelegate = null;
		public IDBPositioningEvents_OnErrorEventHandler m_OnErrorDelegate = null;
		public IDBPositioningEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate = null;
		public IDBPositioningEvents_OnApproachingUserLimitEventHandler m_OnApproachingUserLimitDelegate = null;
		public IDBPositioningEvents_OnReachedUserLimitEventHandler m_OnReachedUserLimitDelegate = null;
		public IDBPositioningEvents_OnActiveStageChangedEventHandler m_OnActiveStageChangedDelegate = null;
		public IDBPositioningEvents_OnTransformChangedEventHandler m_OnTransformChangedDelegate = null;
		/// <summary>
		/// Holds the cookie returned by Advise. Unadvise needs this value later to detach exactly
		/// this sink.
		/// </summary>
		public int m_dwCookie = 0;
		/// <summary>
		/// Only code in this assembly constructs sinks; all state is assigned afterwards by the
		/// provider.
		/// </summary>
		internal IDBPositioningEvents_SinkHelper()
		{
		}
		/// <summary>
		/// Passes the coordinate system and the five values on unchanged, in the same order they
		/// arrive.
		/// </summary>
		public void OnPositionChanged(enCoordinateSystemType coordinateSystem, double x, double y, double z, double r, double t)
		{
			if (m_OnPositionChangedDelegate != null)
			{
				m_OnPositionChangedDelegate(coordinateSystem, x, y, z, r, t);
				return;
			}
		}
		public void OnUserLimitsChanged()
		{
			if (m_OnUserLimitsChangedDelegate != null)
			{
				m_OnUserLimitsChangedDelegate();
				return;
			}
		}
		public void OnStateChange(enPositioningState state)
		{
			if (m_OnStateChangeDelegate != null)
			{
				m_OnStateChangeDelegate(state);
				return;
			}
		}
		/// <summary>
		/// The error code is forwarded as received; it is not interpreted or turned into an
		/// exception here.
		/// </summary>
		public void OnError(int errorCode)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(errorCode);
				return;
			}
		}
		/// <summary>
		/// Progress is passed through without a range check.
		/// </summary>
		public void OnProgressChanged(int progress)
		{
			if (m_OnProgressChangedDelegate != null)
			{
				m_OnProgressChangedDelegate(progress);
				return;
			}
		}
		/// <summary>
		/// The flag goes straight to the handler, so both true and false notifications reach it.
		/// </summary>
		public void OnApproachingUserLimit(bool approaching)
		{
			if (m_OnApproachingUserLimitDelegate != null)
			{
				m_OnApproachingUserLimitDelegate(approaching);
				return;
			}
		}
		public void OnReachedUserLimit()
		{
			if (m_OnReachedUserLimitDelegate != null)
			{
				m_OnReachedUserLimitDelegate();
				return;
			}
		}
		public void OnActiveStageChanged(enStageType stage)
		{
			if (m_OnActiveStageChangedDelegate != null)
			{
				m_OnActiveStageChangedDelegate(stage);
				return;
			}
		}
		public void OnTransformChanged(enCoordinateSystemType coordinateSystem)
		{
			if (m_OnTransformChangedDelegate != null)
			{
				m_OnTransformChangedDelegate(coordinateSystem);
				return;
			}
		}
	}
	internal sealed partial class IDBPositioningEvents_EventProvider : IDBPositioningEvents_Event, System.IDisposable
	{
		/// <summary>
		/// One entry per successful add, in the order they were added, across all nine events. This
		/// is null before the first add and again after the last removal or Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Doubles as the "initialized" flag: add calls Init whenever this is null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Assigned once in the constructor and kept for the provider's lifetime, so Init can run
		/// again after the connection point has been released.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// Builds the identifier of the positioning event interface from a fixed byte array;
			// the container is asked for the connection point of that interface.
			System.Guid iid = new System.Guid(new byte[] { 254, 78, 143, 153, 128, 213, 0, 66, 168, 235, 11, 117, 176, 45, 192, 29 });
			// Whatever FindConnectionPoint returns becomes the connection point that every later
			// Advise and Unadvise goes through.
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			// A fresh list is created each time Init runs. Init only runs while the connection
			// point is null, which is also when the list has been dropped.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public event IDBPositioningEvents_OnPositionChangedEventHandler OnPositionChanged
		{
			add
			{
				// Monitor.Enter(this) takes the same monitor as lock(this) in Dispose, so adds,
				// removes and disposal never interleave.
				System.Threading.Monitor.Enter(this);
				try
				{
					// Lazy setup: the first subscription, or the first one after everything was
					// removed, performs the lookup.
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					// A new sink per add, even for a delegate already present. Adding the same
					// handler twice yields two sinks and two cookies, so it runs twice per event.
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					// Advise comes before the delegate is stored. A callback arriving in between
					// finds a null field and is ignored.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnPositionChangedDelegate = value;
					// The helper is recorded only after Advise succeeded. If Advise throws, the
					// list is unchanged and the finally block still releases the lock.
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					// With no list there is nothing to detach, so removing an unknown handler, or
					// removing before any add, does nothing.
					if (m_aEventSinkHelpers != null)
					{
						// The count is read before RemoveAt. The loop breaks right after removing,
						// so the shortened list is never indexed with the old count.
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Only this event's field is compared, using delegate equality. The
							// same delegate subscribed to another event stays attached, and only
							// the first match is removed: a handler added twice needs two removes.
							if (sinkHelper.m_OnPositionChangedDelegate != null && sinkHelper.m_OnPositionChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								// The stored cookie tells the connection point which sink to drop.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The count was taken before removal, so this branch runs when the
								// list has just become empty. Example: OnError and OnStateChange
								// subscribed gives count 2, so removing one keeps the connection
								// point; removing the other then sees count 1 and releases it.
								if (count <= 1)
								{
									// Drops the runtime callable wrapper's reference to the
									// connection point.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									// Clearing both fields returns the provider to its initial
									// state; the next add runs Init again.
									m_aEventSinkHelpers = null;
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
		}
		/// <summary>
		/// Same add and remove scheme as above; the sink created here carries only the user-limits
		/// delegate.
		/// </summary>
		public event IDBPositioningEvents_OnUserLimitsChangedEventHandler OnUserLimitsChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					// The returned cookie is stored on the sink so the remove path below can
					// detach it.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnUserLimitsChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Matching looks at the user-limits field only; sinks created for
							// other events have it null and are skipped.
							if (sinkHelper.m_OnUserLimitsChangedDelegate != null && sinkHelper.m_OnUserLimitsChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The release check counts every entry in the shared list, not
								// just user-limits subscriptions.
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// State-change subscriptions follow the same pattern; each add costs one Advise on the
		/// shared connection point.
		/// </summary>
		public event IDBPositioningEvents_OnStateChangeEventHandler OnStateChange
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The sink forwards the state value to this delegate and nothing else.
					sinkHelper.m_OnStateChangeDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Only the first sink whose state-change delegate equals the handler
							// is detached.
							if (sinkHelper.m_OnStateChangeDelegate != null && sinkHelper.m_OnStateChangeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Error subscriptions work like the others; the sink forwards the raw error code.
		/// </summary>
		public event IDBPositioningEvents_OnErrorEventHandler OnError
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnErrorDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Removing an error handler that was never added leaves the list, and
							// the connection point, untouched.
							if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Progress subscriptions use the same lazy lookup, one sink per add.
		/// </summary>
		public event IDBPositioningEvents_OnProgressChangedEventHandler OnProgressChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnProgressChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if (sinkHelper.m_OnProgressChangedDelegate != null && sinkHelper.m_OnProgressChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Release happens only when this removal empties the whole shared
								// list.
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Each add creates a sink that forwards only the approaching-limit flag.
		/// </summary>
		public event IDBPositioningEvents_OnApproachingUserLimitEventHandler OnApproachingUserLimit
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnApproachingUserLimitDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Delegate equality decides the match, so a different delegate
							// instance with the same target and method also matches.
							if (sinkHelper.m_OnApproachingUserLimitDelegate != null && sinkHelper.m_OnApproachingUserLimitDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Reached-limit subscriptions follow the same Advise-then-assign order.
		/// </summary>
		public event IDBPositioningEvents_OnReachedUserLimitEventHandler OnReachedUserLimit
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnReachedUserLimitDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if (sinkHelper.m_OnReachedUserLimitDelegate != null && sinkHelper.m_OnReachedUserLimitDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									// Releasing here means the next add of any event type repeats
									// the connection point lookup.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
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
		}
		/// <summary>
		/// Active-stage subscriptions register their own sink carrying the stage delegate.
		/// </summary>
		public event IDBPositioningEvents_OnActiveStageChangedEventHandler OnActiveStageChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnActiveStageChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Sinks for other events have this field null and fail the first check
							// before Equals is called.
							if (sinkHelper.m_OnActiveStageChangedDelegate != null && sinkHelper.m_OnActiveStageChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Transform-change subscriptions follow the same scheme; the sink forwards the coordinate
		/// system.
		/// </summary>
		public event IDBPositioningEvents_OnTransformChangedEventHandler OnTransformChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDBPositioningEvents_SinkHelper sinkHelper = new IDBPositioningEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnTransformChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							IDBPositioningEvents_SinkHelper sinkHelper = ((IDBPositioningEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if (sinkHelper.m_OnTransformChangedDelegate != null && sinkHelper.m_OnTransformChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									// Once the last handler is gone, both fields are cleared
									// together, keeping the "null connection point means no list"
									// rule.
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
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
		}
		/// <summary>
		/// The source is cast at construction, so an object that is not a connection point
		/// container fails here with InvalidCastException rather than at the first add.
		/// </summary>
		public IDBPositioningEvents_EventProvider(object eventSource)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(eventSource));
		}
		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			// Same monitor as the add and remove accessors, so disposal waits for any subscription
			// change in progress.
			lock (this)
			{
				// A provider that never had a handler, or whose handlers were all removed, has
				// nothing to release.
				if (m_ConnectionPoint != null)
				{
					// Each remaining sink is detached by its cookie, in the order the sinks were
					// added.
					foreach (IDBPositioningEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Called outside the lock. A second Dispose finds the connection point null and only
			// repeats this call; a later add would run Init again.
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink for the load-lock events, built the same way: one instance per subscription and only
	/// one delegate field set.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ILoadLockEvents_SinkHelper : ILoadLockEvents
	{
		/// <summary>
		/// A null field turns the matching callback into a no-op.
		/// </summary>
		public ILoadLockEvents_OnStateChangedEventHandler m_OnStateChangedDelegate = null;
		public ILoadLockEvents_OnRunningActionChangedEventHandler m_OnRunningActionChangedDelegate = null;
		public ILoadLockEvents_OnNavCamReadyEventHandler m_OnNavCamReadyDelegate = null;
		/// <summary>
		/// The cookie from Advise, needed by Unadvise.
		/// </summary>
		public int m_dwCookie = 0;
		internal ILoadLockEvents_SinkHelper()
		{
		}
		/// <summary>
		/// Forwards the new load-lock state unchanged.
		/// </summary>
		public void OnStateChanged(enLoadLockState state)
		{
			if (m_OnStateChangedDelegate != null)
			{
				m_OnStateChangedDelegate(state);
				return;
			}
		}
		public void OnRunningActionChanged(enLoadLockRunningAction action)
		{
			if (m_OnRunningActionChangedDelegate != null)
			{
				m_OnRunningActionChangedDelegate(action);
				return;
			}
		}
		/// <summary>
		/// No arguments are passed; the delegate is simply invoked when present.
		/// </summary>
		public void OnNavCamReady()
		{
			if (m_OnNavCamReadyDelegate != null)
			{
				m_OnNavCamReadyDelegate();
				return;
			}
		}
	}
	internal sealed partial class ILoadLockEvents_EventProvider : ILoadLockEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Shared by all three load-lock events; null before the first add and after the last
		/// removal or Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means the lookup has not happened yet or the connection point was released.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// A fixed identifier for the load-lock event interface, distinct from the positioning
			// one, is the key of this lookup.
			System.Guid iid = new System.Guid(new byte[] { 204, 40, 40, 81, 137, 59, 196, 68, 184, 90, 41, 41, 195, 163, 120, 195 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			// A new list each time Init runs, paired with the freshly found connection point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Adding locks the provider, creates the connection point on demand, advises a new sink
		/// and records it.
		/// </summary>
		public event ILoadLockEvents_OnStateChangedEventHandler OnStateChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					ILoadLockEvents_SinkHelper sinkHelper = new ILoadLockEvents_SinkHelper();
					int cookie = 0;
					// Advise happens before the delegate is stored; an early callback meets the
					// sink's null check.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnStateChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						// The count is taken before removal, so count of 1 below means the list
						// has just become empty.
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							ILoadLockEvents_SinkHelper sinkHelper = ((ILoadLockEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Only state-changed delegates are compared; only the first equal one
							// is removed.
							if (sinkHelper.m_OnStateChangedDelegate != null && sinkHelper.m_OnStateChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									// The last removal releases the connection point and clears
									// the list, so the next add starts over.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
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
		}
		/// <summary>
		/// Running-action subscriptions follow the same lazy, one-sink-per-add scheme.
		/// </summary>
		public event ILoadLockEvents_OnRunningActionChangedEventHandler OnRunningActionChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					ILoadLockEvents_SinkHelper sinkHelper = new ILoadLockEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnRunningActionChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							ILoadLockEvents_SinkHelper sinkHelper = ((ILoadLockEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// A handler added twice needs two removes, since the loop stops after
							// the first match.
							if (sinkHelper.m_OnRunningActionChangedDelegate != null && sinkHelper.m_OnRunningActionChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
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
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Nav-cam-ready subscriptions advise a sink that invokes the delegate with no arguments.
		/// </summary>
		public event ILoadLockEvents_OnNavCamReadyEventHandler OnNavCamReady
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						this.Init();
					}
					ILoadLockEvents_SinkHelper sinkHelper = new ILoadLockEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnNavCamReadyDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int i = 0;
						for(i = 0; i < count; i += 1)
						{
							ILoadLockEvents_SinkHelper sinkHelper = ((ILoadLockEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Removal matches only sinks created for this event.
							if (sinkHelper.m_OnNavCamReadyDelegate != null && sinkHelper.m_OnNavCamReadyDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									// Release depends on the total of all three load-lock
									// subscriptions reaching zero.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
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
		}
		/// <summary>
		/// The cast fails immediately for a source that is not a connection point container.
		/// </summary>
		public ILoadLockEvents_EventProvider(object eventSource)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(eventSource));
		}
		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			// Shares the monitor used by the add and remove accessors.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Detaches every sink still recorded, using the cookies saved at add time.
					foreach (ILoadLockEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Outside the lock; disposing twice only repeats this call because the connection
			// point is already null.
			System.GC.SuppressFinalize(this);
		}
	}
}
