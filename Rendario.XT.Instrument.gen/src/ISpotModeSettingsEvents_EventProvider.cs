/*
 * Exposes the spot-mode settings' OnPositionChanged COM event as a .NET delegate subscription. The
 * first add looks up the connection point on the object given to the constructor and starts a
 * helper list. Each add then advises a new sink holding the delegate and records it with its
 * cookie. The sink passes the x and y values from each callback to its delegate unchanged. A
 * remove unadvises the first equal delegate's sink, and removing the last one or disposing
 * releases the connection point.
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
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ISpotModeSettingsEvents_SinkHelper : ISpotModeSettingsEvents
	{
		public ISpotModeSettingsEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate;

		public int m_dwCookie;

		/// <summary>
		/// Skips the call when no delegate is set.
		/// </summary>
		public void OnPositionChanged(double x, double y)
		{
			if (null != m_OnPositionChangedDelegate)
			{
				m_OnPositionChangedDelegate(x, y);
			}
		}

		internal ISpotModeSettingsEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnPositionChangedDelegate = null;
		}
	}

	sealed partial class ISpotModeSettingsEvents_EventProvider : Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList  m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pICP =  null;
			// Raw bytes of the event interface ID, in the order the Guid byte-array constructor
			// expects.
			Guid riid = new Guid(new byte[]
			{
			    246, 11, 247, 200, 100, 93, 204, 68, 190, 199, 84, 25, 231, 4, 230, 123
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pICP);
			m_ConnectionPoint = pICP;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_OnPositionChanged(Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_OnPositionChangedEventHandler newDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISpotModeSettingsEvents_SinkHelper helper = new ISpotModeSettingsEvents_SinkHelper();
				int cookie = 0;
				// Each delegate gets its own advised sink and cookie, even if the same delegate
				// was added before.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnPositionChangedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnPositionChanged(Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_OnPositionChangedEventHandler oldDelegate)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					// Read before removal: a count of 1 means the helper being removed is the only
					// one left.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISpotModeSettingsEvents_SinkHelper helper = (ISpotModeSettingsEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != helper.m_OnPositionChangedDelegate && helper.m_OnPositionChangedDelegate.Equals(oldDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// For example, after two adds the first remove leaves one helper and
							// keeps the connection point, and the second remove releases it.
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

		public ISpotModeSettingsEvents_EventProvider(Object objectWithEvents)
		{
			// The connection point is looked up later, by the first add.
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
					// All remaining sinks are unadvised under the lock, before the connection
					// point is released.
					foreach (ISpotModeSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
