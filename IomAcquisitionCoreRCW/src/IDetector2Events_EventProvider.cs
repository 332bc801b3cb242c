/*
 * Connects managed event handlers to a native object's connection point and tears that connection
 * down again. Each subscribe creates its own IDetector2Events_SinkHelper, advises it, and lists it
 * with its cookie. Each unsubscribe finds the first helper holding an equal delegate, unadvises it
 * and drops it. The connection point is looked up lazily on the first subscribe. It is released
 * when the last helper goes or on Dispose, and all of this state is guarded by a lock on the
 * provider itself.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionCoreRCW
{
	internal sealed partial class IDetector2Events_EventProvider : IDetector2Events_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the native container alive; Init needs the container
		/// to still be reachable when it runs.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One helper per subscribed handler, in subscription order; null before the first
		/// subscribe and after a full release.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected; every add method checks it to decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only while holding the lock; finds the connection point for the interface ID
		/// below and starts an empty helper list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint point = null;
			Guid riid = new Guid(new byte[16]
			{
				69,
				19,
				125,
				85,
				166,
				231,
				42,
				68,
				146,
				11,
				217,
				129,
				226,
				133,
				6,
				121
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_IsAvailableChanged(IDetector2Events_IsAvailableChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IDetector2Events_SinkHelper sinkHelper = new IDetector2Events_SinkHelper();
				int pdwCookie = 0;
				// Advise comes before the delegate is stored, so a callback arriving in that gap
				// finds a null delegate and the helper ignores it.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_IsAvailableChangedDelegate = EventSink;
				// If Advise throws, the helper is never listed, so no cookie is left behind to
				// unadvise.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_IsAvailableChanged(IDetector2Events_IsAvailableChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// A provider that never connected or was fully released has nothing to remove;
				// removing an unknown handler changes nothing.
				if (m_aEventSinkHelpers != null)
				{
					// count is taken before RemoveAt, so count <= 1 below means the list has just
					// become empty. With one helper, count is 1 and the connection is released;
					// with three helpers, two remain and the connection stays.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					for (; index < count; index++)
					{
						IDetector2Events_SinkHelper sinkHelper = (IDetector2Events_SinkHelper)m_aEventSinkHelpers[index];
						// Only helpers made for this event have this delegate set, so handlers of
						// the other events never match. A handler added twice needs two removes,
						// because the break stops at the first match.
						if (!(sinkHelper.m_IsAvailableChangedDelegate == null) && sinkHelper.m_IsAvailableChangedDelegate.Equals(EventSink))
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
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void add_IsEnabledChanged(IDetector2Events_IsEnabledChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IDetector2Events_SinkHelper sinkHelper = new IDetector2Events_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_IsEnabledChangedDelegate = EventSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_IsEnabledChanged(IDetector2Events_IsEnabledChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					for (; index < count; index++)
					{
						IDetector2Events_SinkHelper sinkHelper = (IDetector2Events_SinkHelper)m_aEventSinkHelpers[index];
						if (!(sinkHelper.m_IsEnabledChangedDelegate == null) && sinkHelper.m_IsEnabledChangedDelegate.Equals(EventSink))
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
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void add_InsertionStateChanged(IDetector2Events_InsertionStateChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IDetector2Events_SinkHelper sinkHelper = new IDetector2Events_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_InsertionStateChangedDelegate = EventSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_InsertionStateChanged(IDetector2Events_InsertionStateChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					for (; index < count; index++)
					{
						IDetector2Events_SinkHelper sinkHelper = (IDetector2Events_SinkHelper)m_aEventSinkHelpers[index];
						if (!(sinkHelper.m_InsertionStateChangedDelegate == null) && sinkHelper.m_InsertionStateChangedDelegate.Equals(EventSink))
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
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public IDetector2Events_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
		}

		public void Dispose()
		{
			// Takes the same lock as the add and remove methods, so it cannot interleave with
			// them. A later subscribe reconnects through Init.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IDetector2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}
}
