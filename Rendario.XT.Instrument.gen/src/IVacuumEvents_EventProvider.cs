/*
 * Pairs a COM sink for the vacuum state-change event with a provider that connects .NET handlers
 * to a connection point. Each handler added gets its own sink helper, which is advised on a
 * connection point found lazily through the container. The helper forwards OnStateChanged to its
 * delegate when one is set. Remove unadvises the first helper with an equal delegate and releases
 * the connection point once none remain, and Dispose unadvises all that are left, each under a
 * lock on the provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
	

	/// <summary>
	/// No class interface is generated, so COM reaches the sink only through IVacuumEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IVacuumEvents_SinkHelper : IVacuumEvents
	{
		public IVacuumEvents_OnStateChangedEventHandler m_OnStateChangedDelegate = null;

		/// <summary>
		/// Stays 0 until the provider stores the cookie from Advise. Remove and Dispose pass it to
		/// Unadvise.
		/// </summary>
		public int m_dwCookie;

		internal IVacuumEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
		}

		/// <summary>
		/// The state is passed on unchanged, and a call is dropped when no delegate is set.
		/// </summary>
		public void OnStateChanged(enVacuumState state)
		{
			if (m_OnStateChangedDelegate != null)
				m_OnStateChangedDelegate(state);
		}
	}

	internal sealed class IVacuumEvents_EventProvider : IVacuumEvents_Event, IDisposable
	{
		ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		ArrayList m_aEventSinkHelpers;
		ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			ComTypes.IConnectionPoint pcp;
			// These bytes must match the vacuum event interface ID the container supports,
			// otherwise FindConnectionPoint fails and the add throws.
			Guid g = new Guid(new byte[] {246, 112, 38, 33, 51, 243, 218, 72, 154, 42, 244, 251, 67, 129, 129, 157});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pcp);
			m_ConnectionPoint = pcp;
			m_aEventSinkHelpers = new ArrayList();

		}

		 #region IVacuumEvents_Event Members

		public event IVacuumEvents_OnStateChangedEventHandler OnStateChanged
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
					IVacuumEvents_SinkHelper sinkHelper = new IVacuumEvents_SinkHelper();
					int cookie = 0;
					// The cookie is stored only after Advise returns. If Advise throws, the helper
					// is never listed.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnStateChangedDelegate = value;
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
						// The count is taken before removal, so a value of 1 means the list is
						// empty afterwards and the connection point is released.
						int helperCount = m_aEventSinkHelpers.Count;
						int index = 0;
						while (index < helperCount)
						{
							IVacuumEvents_SinkHelper sinkHelper = (IVacuumEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Delegate equality compares the target and the method. Only the first
							// match is removed, so a handler added twice needs two removes.
							if ((sinkHelper.m_OnStateChangedDelegate != null) && (sinkHelper.m_OnStateChangedDelegate.Equals(value)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (helperCount == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(
										m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		#endregion

		public IVacuumEvents_EventProvider(Object connectionPointContainer)
		{
			m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer) connectionPointContainer;
		}

		 #region IDisposable Members

		public void Dispose()
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					// Every helper still listed is unadvised before the single release of the
					// connection point.
					foreach (IVacuumEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion
	}
}
