/*
 * Turns a COM connection point's error and state-change notifications into two .NET events. Adding
 * a handler creates one sink, connects it with Advise and records it with its cookie; removing a
 * handler finds that sink by delegate equality and disconnects it. The connection point itself is
 * requested on the first add and released once the last sink goes or Dispose runs.
 */
using System;
namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class IPatternRectangleEvents_EventProvider : Rendario.XT.Instrument.gen.IPatternRectangleEvents_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One entry per added handler across both events, created and cleared together with
		/// m_ConnectionPoint.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Callers hold the monitor and have seen m_ConnectionPoint null; if FindConnectionPoint
		/// throws, neither field changes.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint iconnectionpoint = null;
			// Sixteen bytes forming the identifier requested from the container.
			System.Guid guid = new System.Guid(new byte[]
			{
				107,
				64,
				154,
				132,
				82,
				18,
				112,
				68,
				188,
				159,
				22,
				123,
				61,
				197,
				53,
				210
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iconnectionpoint);
			this.m_ConnectionPoint = iconnectionpoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public event Rendario.XT.Instrument.gen.IPatternRectangleEvents_OnErrorEventHandler OnError
		{
			add
			{
				// Locks the same monitor as Dispose, so a subscription cannot race a teardown.
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper iPatternRectangleEvents_SinkHelper = new Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper();
					int cookie = 0;
					// The sink is registered before its handler is assigned; the sink's null check
					// drops any call that arrives in that gap.
					this.m_ConnectionPoint.Advise(iPatternRectangleEvents_SinkHelper, out cookie);
					iPatternRectangleEvents_SinkHelper.m_dwCookie = cookie;
					iPatternRectangleEvents_SinkHelper.m_OnErrorDelegate = value;
					this.m_aEventSinkHelpers.Add(iPatternRectangleEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					// A provider with no subscriptions has a null list, so removal simply returns.
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper iPatternRectangleEvents_SinkHelper = (Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							// Sinks made for OnStateChanged have no error handler and never match
							// here.
							if (iPatternRectangleEvents_SinkHelper.m_OnErrorDelegate != null && iPatternRectangleEvents_SinkHelper.m_OnErrorDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iPatternRectangleEvents_SinkHelper.m_dwCookie);
								// Example: after three matching adds, the first removal sees count
								// 3 and the second count 2, so both keep the connection; the third
								// sees count 1, releases it and clears both fields.
								if (count == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same lifecycle as OnError; the handler goes into the sink's state-change slot.
		/// </summary>
		public event Rendario.XT.Instrument.gen.IPatternRectangleEvents_OnStateChangedEventHandler OnStateChanged
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper iPatternRectangleEvents_SinkHelper = new Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(iPatternRectangleEvents_SinkHelper, out cookie);
					iPatternRectangleEvents_SinkHelper.m_dwCookie = cookie;
					iPatternRectangleEvents_SinkHelper.m_OnStateChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(iPatternRectangleEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper iPatternRectangleEvents_SinkHelper = (Rendario.XT.Instrument.gen.IPatternRectangleEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (iPatternRectangleEvents_SinkHelper.m_OnStateChangedDelegate != null && iPatternRectangleEvents_SinkHelper.m_OnStateChangedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iPatternRectangleEvents_SinkHelper.m_dwCookie);
								if (count == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Throws InvalidCastException for an object without IConnectionPointContainer; a null
		/// argument is accepted and fails later in Init.
		/// </summary>
		public IPatternRectangleEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Disconnects all listed sinks by cookie, releases the connection point and clears both
		/// fields; the container is kept, so adding a handler afterwards reconnects.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IPatternRectangleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
