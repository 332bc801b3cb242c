/*
 * Lets .NET code subscribe to the grid-holder provider's AvailableGridsChanged COM event with an
 * ordinary delegate. The event provider looks up one connection point on the source object when
 * the first delegate is added. It advises a new sink helper for each delegate and keeps the
 * helpers, with their cookies, in a list. When the source calls a sink's AvailableGridsChanged,
 * the sink invokes its stored delegate. Removing the last delegate, or calling Dispose, unadvises
 * and releases the connection point, so a later add starts afresh.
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
	/// <summary>
	/// ClassInterfaceType.None means COM sees only the implemented event interface, which is the
	/// object handed to Advise.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IGridHolderProviderEvents_SinkHelper : IGridHolderProviderEvents
	{
		public IGridHolderProviderEvents_AvailableGridsChangedEventHandler m_AvailableGridsChangedDelegate;

		/// <summary>
		/// Set by the provider to the cookie Advise returns; it stays 0 until then.
		/// </summary>
		public int m_dwCookie;

		public void AvailableGridsChanged()
		{
			// A null delegate makes the callback do nothing instead of throwing.
			if (null != m_AvailableGridsChangedDelegate)
			{
				m_AvailableGridsChangedDelegate();
			}
		}

		internal IGridHolderProviderEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_AvailableGridsChangedDelegate = null;
		}
	}

	sealed partial class IGridHolderProviderEvents_EventProvider : Rendario.XT.Instrument.gen.IGridHolderProviderEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList  m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pICP =  null;
			// Byte form of the event interface ID that the source object is asked for.
			Guid riid = new Guid(new byte[]
			{
			    186, 193, 232, 119, 232, 51, 177, 72, 184, 156, 142, 40, 196, 54, 235, 139
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pICP);
			m_ConnectionPoint = pICP;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_AvailableGridsChanged(Rendario.XT.Instrument.gen.IGridHolderProviderEvents_AvailableGridsChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IGridHolderProviderEvents_SinkHelper helper = new IGridHolderProviderEvents_SinkHelper();
				int cookie = 0;
				// Advise comes before the list add, so a failed Advise leaves no unrecorded helper
				// in the list.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_AvailableGridsChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_AvailableGridsChanged(Rendario.XT.Instrument.gen.IGridHolderProviderEvents_AvailableGridsChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IGridHolderProviderEvents_SinkHelper helper = (IGridHolderProviderEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate.Equals matches on target and method, and only the first equal
						// helper is removed.
						if (null != helper.m_AvailableGridsChangedDelegate && helper.m_AvailableGridsChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Count was read before RemoveAt, so this holds only when the removed
							// helper was the sole entry.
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
		/// No COM lookup happens here; it is deferred to the first add.
		/// </summary>
		public IGridHolderProviderEvents_EventProvider(Object objectWithEvents)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) objectWithEvents;
		}

		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises with the cookie saved on each helper while the lock keeps the list
					// unchanged.
					foreach (IGridHolderProviderEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

#pragma warning restore 1591
