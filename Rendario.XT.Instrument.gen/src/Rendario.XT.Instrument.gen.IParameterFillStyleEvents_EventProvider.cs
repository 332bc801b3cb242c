/*
 * Lets managed code subscribe delegates to value-changed notifications of a fill-style parameter
 * through a COM connection point. The provider wraps the source object and finds the connection
 * point on the first subscription. For each added handler it advises a new sink and keeps that
 * sink, with its cookie, in a list. Removing a handler unadvises the first sink that holds an
 * equal delegate, and removing the last one releases the connection point so that a later add
 * starts over. Add, remove and Dispose all lock on the provider instance, so their calls never
 * interleave.
 */
namespace Rendario.XT.Instrument.gen
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	/// Helper class implements _IDispEvent interface and converts IDispatch::Invoke calls to events
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IParameterFillStyleEvents_SinkHelper : IParameterFillStyleEvents
	{

		/// <summary>
		/// The provider sets this right after Advise, and any incoming call before then is ignored.
		/// </summary>
		public IParameterFillStyleEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public int m_dwCookie;

		public void OnValueChanged(enParameterFillStyle newValue)
		{
			if (null != m_OnValueChangedDelegate) { m_OnValueChangedDelegate(newValue); return; }
		}

		internal IParameterFillStyleEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnValueChangedDelegate = null;
		}
	}

	/// Event provider for connectable coclass-style events
	internal sealed partial class IParameterFillStyleEvents_EventProvider : IParameterFillStyleEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one entry per successful add, in add order. It is null before the first add and
		/// after the last remove or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pConnectionPoint = null;

			/// {D76CC146-5675-4C13-88CB-4DBCF9877743}
			Guid guid = new Guid(new byte[] { 0x46, 0xC1, 0x6C, 0xD7, 0x75, 0x56, 0x13, 0x4C, 0x88, 0xCB, 0x4D, 0xBC, 0xF9, 0x87, 0x77, 0x43 });

			// Looks up the connection point for the events interface named by the GUID above. The
			// list is created only after this succeeds, so both fields become non-null together.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
			m_ConnectionPoint = pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// Add a delegate as an interface (for late binding to this events)
		public void add_OnValueChanged(IParameterFillStyleEvents_OnValueChangedEventHandler handler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				IParameterFillStyleEvents_SinkHelper eventSinkHelper = new IParameterFillStyleEvents_SinkHelper();
				int cookie = 0;

				// Advise hands the sink to the source and returns its cookie. The delegate is
				// attached only afterwards, so an event that arrives in between finds it null and
				// is dropped.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_OnValueChangedDelegate = handler;

				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// Remove a delegate from the interface (for late binding to this event)
		public void remove_OnValueChanged(IParameterFillStyleEvents_OnValueChangedEventHandler handler)
		{
			lock (this)
			{
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					// Only the first match is removed. If the same handler was added twice, there
					// are two sinks, and one remove leaves the other still firing.
					for (int i = 0; i < count; i++)
					{
						IParameterFillStyleEvents_SinkHelper eventSinkHelper = (IParameterFillStyleEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((null != eventSinkHelper.m_OnValueChangedDelegate) &&
							   (eventSinkHelper.m_OnValueChangedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							// count is the size before removal, so a value of 1 means the list is
							// now empty. Releasing and nulling here makes the next add run Init
							// again.
							if (1 == count)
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
		}

		public IParameterFillStyleEvents_EventProvider(Object objectWithConnectionPoints)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)objectWithConnectionPoints;
		}

		/// <summary>
		/// Unadvises every remaining sink and releases the connection point, and does nothing if no
		/// sinks are left. A later add would still call Init and subscribe again.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IParameterFillStyleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
