/*
 * Turns the detector-mode control item's COM events into ordinary .NET delegate subscriptions for
 * nine event kinds. Each add accessor looks up one connection point from the container given to
 * the constructor, but only when none is held yet. It then advises a new sink helper that carries
 * only the new delegate and records that helper, with its cookie, in one list shared by all event
 * kinds. Each remove accessor unadvises the first helper whose matching slot equals the delegate
 * it is given. Removing the last entry, or calling Dispose, releases the connection point so that
 * the next add starts again from Init.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Security.Permissions;
using System.Threading;

#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
	sealed partial class IControlItemDetectorModeEvents_EventProvider : Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor; every Init call looks up the connection point through it.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per successful add call, in add order, across all nine event kinds. It
		/// is null before the first add and again after the last remove or Dispose.
		/// </summary>
		private ArrayList  m_aEventSinkHelpers;
		/// <summary>
		/// Null means no subscription is live. The add accessors test it to decide whether Init
		/// must run, and Dispose tests it to decide whether there is anything to unadvise.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs only under the instance lock, from an add accessor, when no connection point is
		/// held. It sets the connection point and a new empty list together, so cookies in a list
		/// always belong to the connection point created with it.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pICP =  null;
			// Interface ID of the outgoing event interface, given as 16 raw bytes in the order the
			// Guid byte-array constructor expects.
			Guid riid = new Guid(new byte[]
			{
			    249, 136, 146, 199, 63, 247, 149, 74, 150, 90, 122, 245, 73, 44, 228, 183
			});
			// The result is shared by every Advise and Unadvise until a remove or Dispose releases
			// it.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pICP);
			m_ConnectionPoint = pICP;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Gives each call its own advised sink. Adding the same delegate twice therefore creates
		/// two helpers with two cookies, and each needs its own remove call.
		/// </summary>
		public void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnValueChangedEventHandler newDelegate)
		{
			// This is the same monitor used by every accessor and by the lock in Dispose, so Init,
			// Advise and the list update cannot interleave with another subscriber.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					// This is the first subscription, or the first one after the last was removed
					// or the provider was disposed.
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				// The helper is advised before it is recorded. If Advise throws, the helper never
				// enters the list, and the finally block still releases the lock.
				m_ConnectionPoint.Advise(helper, out cookie);
				// Remove and Dispose need this cookie to unadvise exactly this sink.
				helper.m_dwCookie = cookie;
				// Only this slot is set here, and it is the slot remove_OnValueChanged matches on.
				helper.m_OnValueChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Undoes at most one subscription. A delegate that was never added, or null, matches
		/// nothing, so the call changes nothing.
		/// </summary>
		public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnValueChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				// Null when nothing is subscribed, so a remove before any add, or after Dispose,
				// does nothing.
				if (null != m_aEventSinkHelpers)
				{
					// Count is read before any removal, so later it still holds the list's
					// original size. The loop breaks right after RemoveAt and never indexes past
					// the shortened list.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate.Equals compares target and method, so a separately created
						// delegate for the same method and object also matches. Helpers whose slot
						// here is null are skipped.
						if (null != helper.m_OnValueChangedDelegate && helper.m_OnValueChangedDelegate.Equals(oldDelegate))
						{
							// The helper leaves the list before Unadvise is called. If Unadvise
							// throws, the helper is already gone while the connection point stays
							// held.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// For example, with two helpers the first remove sees count 2 and
							// keeps the connection point. The second remove sees count 1,
							// unadvises the last sink and releases the connection point.
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops at the first match, so each call removes only one of several
							// equal subscriptions.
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
		/// Works like add_OnValueChanged, but stores the delegate in the target-value slot. Sinks
		/// for every event kind share one connection point and one list.
		/// </summary>
		public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				// Each helper gets its own cookie, even when other helpers of this event kind are
				// already advised.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// remove_OnTargetValueChanged matches on this slot.
				helper.m_OnTargetValueChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Compares only the target-value slot, so a delegate subscribed to another event of this
		/// provider is never removed here.
		/// </summary>
		public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnTargetValueChangedDelegate && helper.m_OnTargetValueChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Count is the size before removal, so this test is true only when the
							// removed helper was the last subscription of any event kind.
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Advises a new sink whose finished slot holds the delegate. The lock makes Init, Advise
		/// and the list add one step.
		/// </summary>
		public void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnFinishedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				// The cookie that comes back identifies this sink when Unadvise is called later.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnFinishedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Finds the first helper whose finished slot equals oldDelegate. A call that matches
		/// nothing leaves the list and the connection point unchanged.
		/// </summary>
		public void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnFinishedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnFinishedDelegate && helper.m_OnFinishedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// Uses the cookie saved at add time, so only this helper is detached
							// and every other sink stays advised.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Same lazy Init and one-sink-per-delegate pattern, here filling the controllable-changed
		/// slot.
		/// </summary>
		public void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnControllableChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnControllableChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one controllable-changed subscription. Releasing the connection point depends
		/// only on the list size, not on which event kind remains.
		/// </summary>
		public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnControllableChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnControllableChangedDelegate && helper.m_OnControllableChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Subscribes one delegate through its own sink, using the abortable-changed slot.
		/// </summary>
		public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnAbortableChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnAbortableChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one abortable-changed subscription. Repeated removes of a delegate added twice
		/// each take out one helper.
		/// </summary>
		public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnAbortableChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnAbortableChangedDelegate && helper.m_OnAbortableChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Same pattern, filling the state-allowed-changed slot.
		/// </summary>
		public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnStateAllowedChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only on the state-allowed-changed slot. A delegate subscribed to the disallowed
		/// event is never removed here.
		/// </summary>
		public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnStateAllowedChangedDelegate && helper.m_OnStateAllowedChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Same pattern, filling the state-disallowed-changed slot.
		/// </summary>
		public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnStateDisallowedChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one state-disallowed-changed subscription, using the size read before removal to
		/// decide whether to release the connection point.
		/// </summary>
		public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnStateDisallowedChangedDelegate && helper.m_OnStateDisallowedChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Same pattern, filling the error slot of a new helper.
		/// </summary>
		public void add_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnErrorEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnErrorDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one error subscription. Once the list and connection point are null, a later add
		/// calls Init again.
		/// </summary>
		public void remove_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnErrorEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnErrorDelegate && helper.m_OnErrorDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// The double underscore in this accessor's name and in its slot comes from the event name
		/// itself.
		/// </summary>
		public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IControlItemDetectorModeEvents_SinkHelper helper = new IControlItemDetectorModeEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m__OnSynchronizedChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on the slot with the same double-underscore name. Otherwise it behaves like the
		/// other remove accessors.
		/// </summary>
		public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IControlItemDetectorModeEvents_SinkHelper helper = (IControlItemDetectorModeEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m__OnSynchronizedChangedDelegate && helper.m__OnSynchronizedChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								// The last SinkHelper disappeared, clean up event cookies
								// to make sure that any subsequent add_Xyz() triggers a new
								// call to m_ConnectionPoint.Advise().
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

		/// <summary>
		/// Only stores the event source, so no connection point is looked up until the first add.
		/// The cast throws InvalidCastException if the object does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public IControlItemDetectorModeEvents_EventProvider(Object objectWithEvents)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) objectWithEvents;
		}

		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			// Shares the monitor with the accessors, so no add or remove can change the list while
			// it is iterated.
			lock (this)
			{
				// Null when nothing was ever subscribed, when the last remove already cleaned up,
				// or when Dispose already ran, so repeated calls do nothing here.
				if (m_ConnectionPoint != null)
				{
					foreach (IControlItemDetectorModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// Released only after the loop, because every Unadvise goes through this
					// connection point.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
}

#pragma warning restore 1591
