/*
 * Connects .NET handlers for four settings-change events to a COM connection point. The first
 * handler added looks up the connection point through the container given to the constructor and
 * starts the helper list. Each add then advises its own sink helper and stores the cookie and the
 * delegate in it. Remove unadvises the first helper holding an equal delegate for that event, and
 * after the last one it releases the connection point, so the next add runs Init again. Dispose
 * unadvises whatever remains, and all of these steps hold a lock on the provider itself.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{

	internal sealed class IColorSemSettingsEvents_EventProvider : IColorSemSettingsEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor and read only by Init, to find the connection point.
		/// </summary>
		ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one advised helper per added handler. It is null before the first add and again
		/// after the last remove or Dispose.
		/// </summary>
		ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means nothing is advised. Add checks this to decide whether Init must run first.
		/// </summary>
		ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only from an add accessor while the lock is held. It runs on the first add and
		/// again after the last handler's removal has cleared the state.
		/// </summary>
		private void Init()
		{
			ComTypes.IConnectionPoint pcp;
			// The sixteen bytes must match an outgoing interface ID the container supports,
			// otherwise the lookup fails and the add throws.
			Guid g = new Guid(new byte[] {4, 146, 107, 220, 174, 149, 193, 72, 143, 59, 7, 175, 94, 145, 129, 71});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pcp);
			m_ConnectionPoint = pcp;
			m_aEventSinkHelpers = new ArrayList();

		}

		 #region IColorSemSettingsEvents_Event Members

		public event IColorSemSettingsEvents_ContextCreationEnabledChangedEventHandler ContextCreationEnabledChanged
		{
			add
			{
				// The same lock guards remove and Dispose, so the helper list and the connection
				// point change together.
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Every add gets its own helper and cookie, even when the same delegate is
					// added twice.
					IColorSemSettingsEvents_SinkHelper sinkHelper = new IColorSemSettingsEvents_SinkHelper();
					int cookie = 0;
					// If Advise throws, the helper is never added to the list, so remove and
					// Dispose never see it.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_ContextCreationEnabledChangedDelegate = value;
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
					// A remove before any add, or after everything has been released, does
					// nothing.
					if (m_aEventSinkHelpers != null)
					{
						// The count is taken before RemoveAt, so helperCount == 1 means the list
						// has just become empty. For example, with a single helper the count is 1,
						// it is removed, and the connection point is released.
						int helperCount = m_aEventSinkHelpers.Count;
						int index = 0;
						while (index < helperCount)
						{
							IColorSemSettingsEvents_SinkHelper sinkHelper = (IColorSemSettingsEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Helpers created for the other three events keep null in this field
							// and are skipped. Delegate equality compares both the target and the
							// method.
							if ((sinkHelper.m_ContextCreationEnabledChangedDelegate != null) && (sinkHelper.m_ContextCreationEnabledChangedDelegate.Equals(value)))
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
								// Only the first match is removed, so a handler added twice needs
								// two removes.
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

		/// <summary>
		/// Same add and remove pattern as above, using the ObjectBasedSegmentation delegate field
		/// as the match key.
		/// </summary>
		public event IColorSemSettingsEvents_ObjectBasedSegmentationEnabledChangedEventHandler ObjectBasedSegmentationEnabledChanged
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
					IColorSemSettingsEvents_SinkHelper sinkHelper = new IColorSemSettingsEvents_SinkHelper();
					int cookie = 0;

					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_ObjectBasedSegmentationEnabledChangedDelegate = value;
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
						int helperCount = m_aEventSinkHelpers.Count;
						int index = 0;
						while (index < helperCount)
						{
							IColorSemSettingsEvents_SinkHelper sinkHelper = (IColorSemSettingsEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((sinkHelper.m_ObjectBasedSegmentationEnabledChangedDelegate != null) && (sinkHelper.m_ObjectBasedSegmentationEnabledChangedDelegate.Equals(value)))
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

		/// <summary>
		/// Same pattern again, matching on the GrossCountEngineBinning delegate field.
		/// </summary>
		public event IColorSemSettingsEvents_GrossCountEngineBinningChangedEventHandler GrossCountEngineBinningChanged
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
					IColorSemSettingsEvents_SinkHelper sinkHelper = new IColorSemSettingsEvents_SinkHelper();
					int cookie = 0;

					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_GrossCountEngineBinningChangedDelegate = value;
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
						int helperCount = m_aEventSinkHelpers.Count;
						int index = 0;
						while (index < helperCount)
						{
							IColorSemSettingsEvents_SinkHelper sinkHelper = (IColorSemSettingsEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((sinkHelper.m_GrossCountEngineBinningChangedDelegate != null) && (sinkHelper.m_GrossCountEngineBinningChangedDelegate.Equals(value)))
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

		/// <summary>
		/// Same pattern again, matching on the RawEdsStreamPersisting delegate field.
		/// </summary>
		public event IColorSemSettingsEvents_RawEdsStreamPersistingEnabledChangedEventHandler RawEdsStreamPersistingEnabledChanged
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
					IColorSemSettingsEvents_SinkHelper sinkHelper = new IColorSemSettingsEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_RawEdsStreamPersistingEnabledChangedDelegate = value;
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
						int helperCount = m_aEventSinkHelpers.Count;
						int index = 0;
						while (index < helperCount)
						{
							IColorSemSettingsEvents_SinkHelper sinkHelper = (IColorSemSettingsEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((sinkHelper.m_RawEdsStreamPersistingEnabledChangedDelegate != null) && (sinkHelper.m_RawEdsStreamPersistingEnabledChangedDelegate.Equals(value)))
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

		/// <summary>
		/// The cast runs here, so an object that is not a connection point container fails at
		/// construction rather than at the first add.
		/// </summary>
		public IColorSemSettingsEvents_EventProvider(Object connectionPointContainer)
		{
			m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer) connectionPointContainer;
		}

		 #region IDisposable Members

		/// <summary>
		/// Unadvises every advisory still registered, releases the connection point and
		/// suppresses finalisation.
		/// </summary>
		public void Dispose()
		{
			Monitor.Enter(this);
			try
			{
				// A second call finds the connection point null and skips straight to the
				// finalization call.
				if (m_ConnectionPoint != null)
				{
					foreach (IColorSemSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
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
