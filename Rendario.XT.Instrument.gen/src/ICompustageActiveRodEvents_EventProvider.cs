/*
 * Connects handlers for two active-rod events on a COM source through a connection point. One
 * provider owns a lazily found connection point and a list of sink helpers. Each add advises a
 * fresh helper carrying one delegate and stores its cookie. When the source calls a sink method,
 * every advised helper receives it, but only helpers whose matching field is set forward it. The
 * last remove, or Dispose, unadvises and releases the connection point, which resets the provider
 * to its constructed state.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Every add creates a new instance, so handlers for both events on one provider live in
	/// separate helpers, each with its own cookie.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ICompustageActiveRodEvents_SinkHelper : ICompustageActiveRodEvents
	{
		public ICompustageActiveRodEvents_ActiveRodChangedEventHandler m_ActiveRodChangedDelegate = null;

		public ICompustageActiveRodEvents_AvailableRodsChangedEventHandler m_AvailableRodsChangedDelegate = null;

		public int m_dwCookie;

		/// <summary>
		/// Forwards the rod string exactly as received. Nothing here checks it for null or empty.
		/// </summary>
		public void ActiveRodChanged(string ActiveRod)
		{
			if ((null) != m_ActiveRodChangedDelegate)
			{
				m_ActiveRodChangedDelegate(ActiveRod);
			}
		}

		/// <summary>
		/// Takes no arguments, so the forwarded handler is only told that the set of rods changed
		/// and must query for it.
		/// </summary>
		public void AvailableRodsChanged()
		{
			if ((null) != m_AvailableRodsChangedDelegate)
			{
				m_AvailableRodsChangedDelegate();
			}
		}

		internal ICompustageActiveRodEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class ICompustageActiveRodEvents_EventProvider : ICompustageActiveRodEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Shared by both events. Its being non-empty is what keeps the connection point alive.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			// Interface id of the event interface, used only to select the connection point from
			// the container.
			Guid IID_ICompustageActiveRodEvents = new Guid(new byte[16] { 37, 51, 173, 100, 210, 147, 27, 69, 132, 11, 1, 109, 195, 54, 111, 101 });
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_ICompustageActiveRodEvents, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// A fresh list comes with every fresh connection point, so cookies from an earlier
			// connection never mix in.
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_ActiveRodChanged(ICompustageActiveRodEvents_ActiveRodChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ICompustageActiveRodEvents_SinkHelper _sinkHelper = new ICompustageActiveRodEvents_SinkHelper();
				int pdwCookie = 0;
				// The helper object is handed to the COM source here. The cookie it returns is the
				// only way to detach this sink later.
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				_sinkHelper.m_ActiveRodChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_ActiveRodChanged(ICompustageActiveRodEvents_ActiveRodChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					// Snapshot of the size before removal, used below to tell whether this helper
					// was the last one.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							ICompustageActiveRodEvents_SinkHelper sinkHelper = (ICompustageActiveRodEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A handler that was never added, or a null handler, matches nothing,
							// and the call leaves everything unchanged.
							if (null != sinkHelper.m_ActiveRodChangedDelegate && true == sinkHelper.m_ActiveRodChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: with one active-rod helper and one available-rods
								// helper, count is 2, so removing either keeps the connection open
								// for the other.
								if (1 < count)
								{
									break;
								}
								// Releasing the wrapper and nulling both fields means the next add
								// goes through Init again.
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

		public void add_AvailableRodsChanged(ICompustageActiveRodEvents_AvailableRodsChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				ICompustageActiveRodEvents_SinkHelper _sinkHelper = new ICompustageActiveRodEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				_sinkHelper.m_AvailableRodsChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_AvailableRodsChanged(ICompustageActiveRodEvents_AvailableRodsChangedEventHandler handler)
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
							ICompustageActiveRodEvents_SinkHelper sinkHelper = (ICompustageActiveRodEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Helpers added for the active-rod event have this field null and are
							// skipped, so this remove cannot detach them.
							if (null != sinkHelper.m_AvailableRodsChangedDelegate && true == sinkHelper.m_AvailableRodsChangedDelegate.Equals(handler))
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
		/// Keeps only the container. The cast fails with InvalidCastException for an object that
		/// does not implement IConnectionPointContainer.
		/// </summary>
		public ICompustageActiveRodEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises helpers for both events alike, each with the cookie stored when it
					// was added.
					foreach (ICompustageActiveRodEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
