/*
 * Connects .NET handlers to the specimen-shape state-control event interface of a COM source
 * through a connection point. Each event kind has its own add and remove pair. All the adds share
 * one lazily found connection point and one list. An add advises a new sink helper, stores the
 * returned cookie in it, sets only that event's delegate field, and appends the helper. A remove
 * scans for the first helper whose field for that event equals the handler, unadvises it, and
 * tears the connection down when that helper was the only entry. Dispose unadvises whatever
 * remains and releases the connection point.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class ISpecimenShapeStateControlEvents_EventProvider : ISpecimenShapeStateControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once in the constructor. It is used only by Init to find the connection point again
		/// after a teardown.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds helpers for every event kind together, so the connection stays open while a
		/// handler of any kind remains.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no connection. Each add checks this before advising, and each full teardown
		/// resets it.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			// The interface id selects which of the container's connection points Init asks for.
			Guid IID_ISpecimenShapeStateControlEvents = new Guid(new byte[16] { 77, 192, 65, 36, 56, 7, 207, 71, 128, 30, 250, 127, 151, 0, 24, 28 });
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_ISpecimenShapeStateControlEvents, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// The list is recreated together with the connection point, so it never holds cookies
			// from a released connection.
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_OnValueChanged(ISpecimenShapeStateControlEvents_OnValueChangedEventHandler handler)
		{
			// Monitor on this instance, shared with every other add, every remove and Dispose.
			Monitor.Enter(this);
			try
			{
				// Init runs on the first add, and again on the first add after the last handler
				// was removed.
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				// Helpers are never reused. Adding the same handler twice advises two sinks, and
				// one remove detaches only one of them.
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				// The cookie is stored only after Advise returns. A throwing Advise leaves neither
				// the helper nor its cookie in the list.
				_sinkHelper.m_dwCookie = pdwCookie;
				_sinkHelper.m_OnValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnValueChanged(ISpecimenShapeStateControlEvents_OnValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Null here means nothing is connected, so there is nothing to unadvise and the
				// call does nothing.
				if (null != m_aEventSinkHelpers)
				{
					// Read before any removal, so it counts the helper that may be removed in this
					// call.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Helpers added for other events have this field null and are passed
							// over. A null handler never equals a stored delegate.
							if (null != sinkHelper.m_OnValueChangedDelegate && true == sinkHelper.m_OnValueChangedDelegate.Equals(handler))
							{
								// The entry leaves the list before Unadvise runs, so if Unadvise
								// throws, the helper is already gone from the list.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: with a value-changed helper and an error helper in the
								// list, count is 2, so removing one keeps the connection for the
								// other.
								if (1 < count)
								{
									break;
								}
								// Reached only when this helper was the sole entry. Releasing the
								// wrapper and nulling both fields lets the next add start fresh
								// through Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnTargetValueChanged(ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// Same flow as the value-changed add, but the new helper carries only the
				// target-value delegate.
				_sinkHelper.m_OnTargetValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnTargetValueChanged(ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// The scan stops at the first match, so each remove call undoes at
							// most one add.
							if (null != sinkHelper.m_OnTargetValueChangedDelegate && true == sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							// No match in the list ends the scan here and leaves the connection
							// and the list untouched.
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnFinished(ISpecimenShapeStateControlEvents_OnFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// Only the finished delegate is set, so this helper forwards nothing for the other
				// events.
				_sinkHelper.m_OnFinishedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnFinished(ISpecimenShapeStateControlEvents_OnFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Matching uses delegate equality, so an equal delegate built anew for
							// the same method and target also finds the helper.
							if (null != sinkHelper.m_OnFinishedDelegate && true == sinkHelper.m_OnFinishedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								// Only when the list held just this helper is the connection point
								// released.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnControllableChanged(ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// Stores the controllable-changed delegate and nothing else on this helper.
				_sinkHelper.m_OnControllableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnControllableChanged(ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Helpers for other events are skipped here, even when a handler of
							// theirs was added earlier than this one.
							if (null != sinkHelper.m_OnControllableChangedDelegate && true == sinkHelper.m_OnControllableChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Any other helper, of any event kind, keeps the connection point
								// open.
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnAbortableChanged(ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// One new sink per call. The COM source is advised once more for each
				// abortable-changed handler added.
				_sinkHelper.m_OnAbortableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnAbortableChanged(ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// If several helpers hold equal abortable delegates, the earliest
							// added one is removed first.
							if (null != sinkHelper.m_OnAbortableChangedDelegate && true == sinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnStateAllowedChanged(ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// Only the state-allowed delegate is set on the new helper.
				_sinkHelper.m_OnStateAllowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnStateAllowedChanged(ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A handler added under a different event is not found by this remove,
							// because only this field is compared.
							if (null != sinkHelper.m_OnStateAllowedChangedDelegate && true == sinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnStateDisallowedChanged(ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// Only the state-disallowed delegate is set on the new helper.
				_sinkHelper.m_OnStateDisallowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnStateDisallowedChanged(ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Removing a handler added twice needs two calls, one per helper.
							if (null != sinkHelper.m_OnStateDisallowedChangedDelegate && true == sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnError(ISpecimenShapeStateControlEvents_OnErrorEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				// The error delegate alone is set on this helper, and its cookie goes into the
				// same shared list.
				_sinkHelper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnError(ISpecimenShapeStateControlEvents_OnErrorEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only helpers carrying an error delegate can match here.
							if (null != sinkHelper.m_OnErrorDelegate && true == sinkHelper.m_OnErrorDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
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
		/// Same advise-and-record flow as the other adds, for the synchronized-changed event.
		/// </summary>
		public void add__OnSynchronizedChanged(ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ISpecimenShapeStateControlEvents_SinkHelper _sinkHelper = new ISpecimenShapeStateControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				_sinkHelper.m__OnSynchronizedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove__OnSynchronizedChanged(ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ISpecimenShapeStateControlEvents_SinkHelper sinkHelper = (ISpecimenShapeStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Compares only the synchronized-changed field of each helper.
							if (null != sinkHelper.m__OnSynchronizedChangedDelegate && true == sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								// Last helper gone: the connection point is released and both
								// fields are cleared, so the provider returns to its constructed
								// state.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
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
		/// Stores the container only, and no connection exists until the first add. The cast throws
		/// InvalidCastException for an object that does not implement IConnectionPointContainer.
		/// </summary>
		public ISpecimenShapeStateControlEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// A second call finds the connection point null and only reaches SuppressFinalize.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises helpers of every event kind, each with the cookie stored at add
					// time, before the connection point is released.
					foreach (ISpecimenShapeStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
