/*
 * Uses the same connection-point pattern as the detector event provider, for a single event. Each
 * subscribe advises a fresh sink helper, and each unsubscribe unadvises the first helper with an
 * equal delegate. The connection point is found lazily and released with the last helper or on
 * Dispose, all under a lock on the provider.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionCoreRCW
{
	internal sealed partial class IOperationalStatusEvents_EventProvider : IOperationalStatusEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the container alive; Init requires the container to
		/// still be reachable.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint point = null;
			// Interface ID passed to FindConnectionPoint, built from the fixed byte table.
			Guid riid = new Guid(new byte[16]
			{
				244,
				139,
				203,
				195,
				223,
				173,
				250,
				74,
				135,
				10,
				97,
				75,
				213,
				44,
				232,
				58
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_IsOperationalChanged(IOperationalStatusEvents_IsOperationalChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IOperationalStatusEvents_SinkHelper sinkHelper = new IOperationalStatusEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise comes before the delegate is stored; a callback arriving in between hits
				// the helper's null check and is dropped.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_IsOperationalChangedDelegate = EventSink;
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

		public void remove_IsOperationalChanged(IOperationalStatusEvents_IsOperationalChangedEventHandler EventSink)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					// count is taken before RemoveAt. A list of 1 reaches count <= 1 and the
					// connection is released, while a list of 2 keeps one helper and the
					// connection.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					for (; index < count; index++)
					{
						IOperationalStatusEvents_SinkHelper sinkHelper = (IOperationalStatusEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (!(sinkHelper.m_IsOperationalChangedDelegate == null) && sinkHelper.m_IsOperationalChangedDelegate.Equals(EventSink))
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

		public IOperationalStatusEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container);
		}

		public void Dispose()
		{
			// Uses the same lock as add and remove; every remaining cookie is unadvised before the
			// connection point is released.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IOperationalStatusEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
