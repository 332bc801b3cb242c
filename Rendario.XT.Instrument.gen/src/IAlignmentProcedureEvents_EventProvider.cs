/*
 * Routes calls from a COM connection point to .NET delegates for the alignment-procedure event
 * interface. The provider keeps the object it was built with as an IConnectionPointContainer. The
 * first add looks up the connection point. Every add then advises a new sink helper that holds
 * just that one delegate, and records the helper and its cookie in a shared list. A remove
 * unadvises the first matching helper. Removing the last helper, or calling Dispose, releases the
 * connection point so that a later add starts over.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Sink object passed to Advise. Each instance is created by one add call, so only one of its
	/// two delegate fields gets set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IAlignmentProcedureEvents_SinkHelper : IAlignmentProcedureEvents
	{
		public IAlignmentProcedureEvents_OnAllowedChangedEventHandler m_OnAllowedChangedDelegate = null;

		public IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler m_OnCurrentStepChangedDelegate = null;

		/// <summary>
		/// Cookie returned by Advise, kept so that this exact sink can be unadvised later. It stays
		/// 0 until the add call assigns it.
		/// </summary>
		public int m_dwCookie;

		public void OnAllowedChanged(bool Allowed)
		{
			// The field is null when this helper was advised for the other event, and then the
			// call does nothing.
			if ((null) != m_OnAllowedChangedDelegate)
			{
				m_OnAllowedChangedDelegate(Allowed);
			}
		}

		public void OnCurrentStepChanged(int Step)
		{
			if ((null) != m_OnCurrentStepChangedDelegate)
			{
				m_OnCurrentStepChangedDelegate(Step);
			}
		}

		internal IAlignmentProcedureEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class IAlignmentProcedureEvents_EventProvider : IAlignmentProcedureEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Helpers currently advised, in add order. The list is null before the first add and again
		/// after the last removal or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected. Both add methods test this to decide whether Init must run
		/// first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			// These 16 bytes form the interface id that tells the container which connection point
			// to return.
			Guid IID_IAlignmentProcedureEvents = new Guid(new byte[16]
			{
				212,
				239,
				156,
				188,
				230,
				216,
				191,
				78,
				143,
				35,
				122,
				44,
				161,
				126,
				137,
				5
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_IAlignmentProcedureEvents, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_OnAllowedChanged(IAlignmentProcedureEvents_OnAllowedChangedEventHandler handler)
		{
			// Takes the same monitor as the lock (this) in Dispose, so adds, removes and disposal
			// never interleave.
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				IAlignmentProcedureEvents_SinkHelper _sinkHelper = new IAlignmentProcedureEvents_SinkHelper();
				int pdwCookie = 0;
				// If Advise throws, the helper is never recorded, and the finally block still
				// releases the lock.
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				_sinkHelper.m_OnAllowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnAllowedChanged(IAlignmentProcedureEvents_OnAllowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null != m_aEventSinkHelpers)
				{
					// Count is read before RemoveAt, so it still includes the helper about to be
					// removed.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						while (true)
						{
							IAlignmentProcedureEvents_SinkHelper sinkHelper = (IAlignmentProcedureEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Delegate equality compares target and method, so a separately
							// created delegate for the same method and object still matches. The
							// loop stops at the first match.
							if (null != sinkHelper.m_OnAllowedChangedDelegate && true == sinkHelper.m_OnAllowedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// With 3 helpers, count is 3 and the connection stays open for the
								// other 2. With a single helper, count is 1, so execution falls
								// through to release the connection point.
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

		public void add_OnCurrentStepChanged(IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				IAlignmentProcedureEvents_SinkHelper _sinkHelper = new IAlignmentProcedureEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_sinkHelper, out pdwCookie);
				_sinkHelper.m_dwCookie = pdwCookie;
				_sinkHelper.m_OnCurrentStepChangedDelegate = handler;
				m_aEventSinkHelpers.Add(_sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnCurrentStepChanged(IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler handler)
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
							IAlignmentProcedureEvents_SinkHelper sinkHelper = (IAlignmentProcedureEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnCurrentStepChangedDelegate && true == sinkHelper.m_OnCurrentStepChangedDelegate.Equals(handler))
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
		/// No connection is made here. The cast throws InvalidCastException if the object does not
		/// implement IConnectionPointContainer.
		/// </summary>
		public IAlignmentProcedureEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each recorded cookie is unadvised before the connection point is released. A
					// second Dispose finds the connection point null and skips all of this.
					foreach (IAlignmentProcedureEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
