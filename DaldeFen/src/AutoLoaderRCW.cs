/*
 * Bridges COM connection-point events from an autoloader object to .NET events. The provider holds
 * the COM object only through a weak reference. When the first handler is added, it asks that
 * object for a connection point. Each handler added after that gets its own sink advised on that
 * point, and the returned cookie is kept on the sink so removal can unadvise exactly that sink.
 * Removing the last sink or calling Dispose unadvises, releases the connection point and drops the
 * sink list, so a later add starts over. The sink class at the end forwards each callback of a
 * second event interface to a delegate field when one is set.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace DaldeFen
{
	internal sealed partial class IAutoloaderEvents_EventProvider : IAutoloaderEvents_Event, IDisposable
	{
		/// <summary>
		/// Keeps the COM object reachable without keeping it alive; Init casts its Target to
		/// IConnectionPointContainer, so the object must still exist when the first handler is
		/// added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One sink per added handler, in add order. It is null until Init runs and null again
		/// after teardown. It is set and cleared together with m_ConnectionPoint, which Dispose
		/// relies on when it enumerates this list after checking only the connection point.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected; every add accessor tests it to decide whether Init has to run
		/// first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only from add accessors while the lock on this is held; it fetches the connection
		/// point and starts a fresh, empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pCP = null;
			byte[] b = new byte[16]
			{
				37,
				100,
				195,
				199,
				147,
				29,
				53,
				75,
				178,
				99,
				3,
				14,
				157,
				146,
				152,
				130
			};
			// Guid(byte[]) requires exactly 16 bytes; the resulting interface ID selects which of
			// the container's connection points FindConnectionPoint returns.
			Guid riid = new Guid(b);
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out pCP);
			m_ConnectionPoint = pCP;
			// Creating the list here rather than in the constructor means each reconnect after a
			// full teardown starts with no stale sinks.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The eight events in this class share one connection point and one add/remove pattern;
		/// they differ only in which delegate field of the sink they fill and compare.
		/// </summary>
		public event IAutoloaderEvents_OnDockCassetteStateChangedEventHandler OnDockCassetteStateChanged
		{
			add
			{
				// Monitor.Enter(this) takes the same lock as lock(this) in Dispose, so adds,
				// removes and disposal never interleave.
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// A new sink per handler rather than one shared sink, so each handler has its
					// own cookie and can be unadvised alone without disturbing the others.
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					// If Advise throws, the sink is never stored, and the finally block still
					// releases the lock.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					// The cookie is the only handle Unadvise accepts, so it is saved on the sink
					// before the sink is listed.
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnDockCassetteStateChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// Null when nothing was ever added or after teardown; removing in that state
					// does nothing.
					if (m_aEventSinkHelpers != null)
					{
						// Taken before any removal, so below it means the number of sinks that
						// existed when this call began.
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Matches by delegate equality and removes only the first equal one,
							// so a handler added twice needs two removes, and a handler never
							// added changes nothing. Sinks registered for other events hold null
							// here and are skipped.
							if (sinkHelper.m_OnDockCassetteStateChangedDelegate != null && sinkHelper.m_OnDockCassetteStateChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count <= 1 means this was the only sink, so the list is now
								// empty. Example: with two handlers added, removing one sees count
								// 2 and keeps the connection; removing the other sees count 1 and
								// tears it down.
								if (count <= 1)
								{
									// Releasing the RCW and nulling both fields returns the
									// provider to its unconnected state, so the next add calls
									// Init again.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Stops after one match, because RemoveAt has shifted later
								// entries and the old index and count no longer line up with the
								// list.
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
		}

		/// <summary>
		/// Same pattern as OnDockCassetteStateChanged, using the sink's undock delegate field.
		/// </summary>
		public event IAutoloaderEvents_OnUndockCassetteStateChangedEventHandler OnUndockCassetteStateChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnUndockCassetteStateChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnUndockCassetteStateChangedDelegate != null && sinkHelper.m_OnUndockCassetteStateChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern, using m_OnCassetteInDockerChangedDelegate for matching.
		/// </summary>
		public event IAutoloaderEvents_OnCassetteInDockerChangedEventHandler OnCassetteInDockerChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnCassetteInDockerChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnCassetteInDockerChangedDelegate != null && sinkHelper.m_OnCassetteInDockerChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern, using m_OnProgressDetailsChangedDelegate.
		/// </summary>
		public event IAutoloaderEvents_OnProgressDetailsChangedEventHandler OnProgressDetailsChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnProgressDetailsChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnProgressDetailsChangedDelegate != null && sinkHelper.m_OnProgressDetailsChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern, using m_OnProgressChangedDelegate.
		/// </summary>
		public event IAutoloaderEvents_OnProgressChangedEventHandler OnProgressChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnProgressChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnProgressChangedDelegate != null && sinkHelper.m_OnProgressChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern, using m_OnAutoloaderStateChangedDelegate.
		/// </summary>
		public event IAutoloaderEvents_OnAutoloaderStateChangedEventHandler OnAutoloaderStateChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnAutoloaderStateChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnAutoloaderStateChangedDelegate != null && sinkHelper.m_OnAutoloaderStateChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern, using m_OnPressureChangedDelegate.
		/// </summary>
		public event IAutoloaderEvents_OnPressureChangedEventHandler OnPressureChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnPressureChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnPressureChangedDelegate != null && sinkHelper.m_OnPressureChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern, using m_LeaveCartridgeOnStageChangedDelegate.
		/// </summary>
		public event IAutoloaderEvents_LeaveCartridgeOnStageChangedEventHandler LeaveCartridgeOnStageChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_LeaveCartridgeOnStageChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_LeaveCartridgeOnStageChangedDelegate != null && sinkHelper.m_LeaveCartridgeOnStageChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Last of the eight events; same pattern, using m_VacuumTurboChangedDelegate. A teardown
		/// triggered here also disconnects every other event, since all of them share the
		/// connection point.
		/// </summary>
		public event IAutoloaderEvents_VacuumTurboChangedEventHandler VacuumTurboChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IAutoloaderEvents_SinkHelper sinkHelper = new IAutoloaderEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_VacuumTurboChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++)
						{
							IAutoloaderEvents_SinkHelper sinkHelper = (IAutoloaderEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_VacuumTurboChangedDelegate != null && sinkHelper.m_VacuumTurboChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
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
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Stores only a weak reference, so this provider does not keep the COM object alive. A
		/// non-null RCWObject that lacks IConnectionPointContainer makes the cast throw
		/// InvalidCastException right away.
		/// </summary>
		public IAutoloaderEvents_EventProvider(object RCWObject)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)RCWObject, false);
		}

		/// <summary>
		/// Unadvises every remaining sink and releases the connection point in one locked step. A
		/// repeated call, or a call before any handler was added, finds m_ConnectionPoint null and
		/// skips all of it.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each sink's saved cookie is handed back so the source stops calling it
					// before the connection point itself is released.
					foreach (IAutoloaderEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Receives callbacks for the sample-manager event interface and forwards each one to the
	/// matching public delegate field. ClassInterfaceType.None exposes only the implemented
	/// interface to COM, and FHidden marks the type hidden in the type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ISampleManagerEvents2_SinkHelper : ISampleManagerEvents2
	{
		/// <summary>
		/// Connection cookie from Advise, stored here by whoever advises this sink; 0 until then.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The delegate fields are public and set directly by the code that creates the sink. Any
		/// of them may be null, and a null field turns the matching callback into a no-op.
		/// </summary>
		public ISampleManagerEvents2_OnDockCassetteStateChangedEventHandler m_OnDockCassetteStateChangedDelegate;

		public ISampleManagerEvents2_OnUndockCassetteStateChangedEventHandler m_OnUndockCassetteStateChangedDelegate;

		public ISampleManagerEvents2_OnCassetteInDockerChangedEventHandler m_OnCassetteInDockerChangedDelegate;

		public ISampleManagerEvents2_OnProgressDetailsChangedEventHandler m_OnProgressDetailsChangedDelegate;

		public ISampleManagerEvents2_OnProgressChangedEventHandler m_OnProgressChangedDelegate;

		public ISampleManagerEvents2_OnAutoloaderStateChangedEventHandler m_OnAutoloaderStateChangedDelegate;

		public ISampleManagerEvents2_LeaveCartridgeOnStageChangedEventHandler m_LeaveCartridgeOnStageChangedDelegate;

		public ISampleManagerEvents2_onLastCassetteLoadChangedEventHandler m_onLastCassetteLoadChangedDelegate;

		public ISampleManagerEvents2_onAsyActionFinishedEventHandler m_onAsyActionFinishedDelegate;

		public ISampleManagerEvents2_CassetteSlotMapChangedEventHandler m_CassetteSlotMapChangedDelegate;

		public ISampleManagerEvents2_StageCartridgeOriginChangedEventHandler m_StageCartridgeOriginChangedDelegate;

		public ISampleManagerEvents2_StageOccupationChangedEventHandler m_StageOccupationChangedDelegate;

		/// <summary>
		/// Internal, so only this assembly creates sinks; a new sink has no cookie and no
		/// delegates, so every callback is ignored until a field is assigned.
		/// </summary>
		internal ISampleManagerEvents2_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnDockCassetteStateChangedDelegate = null;
			m_OnUndockCassetteStateChangedDelegate = null;
			m_OnCassetteInDockerChangedDelegate = null;
			m_OnProgressDetailsChangedDelegate = null;
			m_OnProgressChangedDelegate = null;
			m_OnAutoloaderStateChangedDelegate = null;
			m_LeaveCartridgeOnStageChangedDelegate = null;
			m_onLastCassetteLoadChangedDelegate = null;
			m_onAsyActionFinishedDelegate = null;
			m_CassetteSlotMapChangedDelegate = null;
			m_StageCartridgeOriginChangedDelegate = null;
			m_StageOccupationChangedDelegate = null;
		}

		/// <summary>
		/// Each callback invokes its delegate synchronously on the thread that calls in. The null
		/// check keeps events with no subscriber from throwing.
		/// </summary>
		public void OnDockCassetteStateChanged(enAutoloaderFeatureStatus State, [MarshalAs(UnmanagedType.VariantBool)] bool isAvailable)
		{
			if (m_OnDockCassetteStateChangedDelegate != null)
			{
				m_OnDockCassetteStateChangedDelegate(State, isAvailable);
			}
		}

		public void OnUndockCassetteStateChanged(enAutoloaderFeatureStatus State, [MarshalAs(UnmanagedType.VariantBool)] bool isAvailable)
		{
			if (m_OnUndockCassetteStateChangedDelegate != null)
			{
				m_OnUndockCassetteStateChangedDelegate(State, isAvailable);
			}
		}

		public void OnCassetteInDockerChanged([MarshalAs(UnmanagedType.VariantBool)] bool isPresent)
		{
			if (m_OnCassetteInDockerChangedDelegate != null)
			{
				m_OnCassetteInDockerChangedDelegate(isPresent);
			}
		}

		public void OnProgressDetailsChanged(enStatusDetails messageId)
		{
			if (m_OnProgressDetailsChangedDelegate != null)
			{
				m_OnProgressDetailsChangedDelegate(messageId);
			}
		}

		public void OnProgressChanged(enStatusDetails messageId)
		{
			if (m_OnProgressChangedDelegate != null)
			{
				m_OnProgressChangedDelegate(messageId);
			}
		}

		public void OnAutoloaderStateChanged(enAutoloaderState State)
		{
			if (m_OnAutoloaderStateChangedDelegate != null)
			{
				m_OnAutoloaderStateChangedDelegate(State);
			}
		}

		public void LeaveCartridgeOnStageChanged([MarshalAs(UnmanagedType.VariantBool)] bool isAvailable)
		{
			if (m_LeaveCartridgeOnStageChangedDelegate != null)
			{
				m_LeaveCartridgeOnStageChangedDelegate(isAvailable);
			}
		}

		/// <summary>
		/// The 64-bit timestamp is passed through unchanged.
		/// </summary>
		public void onLastCassetteLoadChanged(long timestamp)
		{
			if (m_onLastCassetteLoadChangedDelegate != null)
			{
				m_onLastCassetteLoadChangedDelegate(timestamp);
			}
		}

		/// <summary>
		/// The result code is handed to the delegate as received, with no check of its value.
		/// </summary>
		public void onAsyActionFinished(enSampleManagerActions action, int result)
		{
			if (m_onAsyActionFinishedDelegate != null)
			{
				m_onAsyActionFinishedDelegate(action, result);
			}
		}

		/// <summary>
		/// Carries no data; only the notification itself is passed on.
		/// </summary>
		public void CassetteSlotMapChanged()
		{
			if (m_CassetteSlotMapChangedDelegate != null)
			{
				m_CassetteSlotMapChangedDelegate();
			}
		}

		public void StageCartridgeOriginChanged(enAutoloaderSlotInfo slotinfo)
		{
			if (m_StageCartridgeOriginChangedDelegate != null)
			{
				m_StageCartridgeOriginChangedDelegate(slotinfo);
			}
		}

		/// <summary>
		/// Like the others, it forwards the slot state unchanged and does nothing when no delegate
		/// is set.
		/// </summary>
		public void StageOccupationChanged(enCassetteSlotState State)
		{
			if (m_StageOccupationChangedDelegate != null)
			{
				m_StageOccupationChangedDelegate(State);
			}
		}
	}
}
