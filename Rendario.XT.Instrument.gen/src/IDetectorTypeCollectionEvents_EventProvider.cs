/*
 * Applies the same lazy connection-point pattern as IActionEvents_EventProvider, for an event
 * interface with a single OnChanged event. The first add_OnChanged runs Init, which finds the
 * connection point for a fixed interface id on the container given to the constructor. Each
 * subscription gets its own advised IDetectorTypeCollectionEvents_SinkHelper. Removal unadvises
 * the first helper with an equal delegate and releases the connection point when none remain, and
 * Dispose unadvises the rest, all under a lock on this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class IDetectorTypeCollectionEvents_EventProvider : IDetectorTypeCollectionEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			IConnectionPoint cp = null;
			// The 16 bytes give the interface id passed to FindConnectionPoint.
			Guid tmp = new Guid(new byte[]
			{
				167,
				180,
				6,
				52,
				186,
				67,
				100,
				68,
				164,
				63,
				89,
				163,
				61,
				97,
				171,
				239
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out cp);
			this.m_ConnectionPoint = cp;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Adding the same handler twice advises two sinks, so it runs twice per event.
		/// </summary>
		public void add_OnChanged(IDetectorTypeCollectionEvents_OnChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IDetectorTypeCollectionEvents_SinkHelper sinkHelper = new IDetectorTypeCollectionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		public void remove_OnChanged(IDetectorTypeCollectionEvents_OnChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IDetectorTypeCollectionEvents_SinkHelper sinkHelper = (IDetectorTypeCollectionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								// Every helper here holds an OnChanged delegate, so equality alone
								// decides the match. Example: with helpers [A, A] and handler A,
								// index 0 is removed and one subscription stays.
								if (sinkHelper.m_OnChangedDelegate != null && sinkHelper.m_OnChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
									this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (count <= 1)
									{
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
										break;
									}
									break;
								}
								else
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Stores the cast container; nothing is looked up until the first subscription.
		/// </summary>
		public IDetectorTypeCollectionEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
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
					foreach (IDetectorTypeCollectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
