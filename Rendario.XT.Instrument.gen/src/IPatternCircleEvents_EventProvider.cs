/*
 * Exposes the error and state-change notifications of a COM connection point as two .NET events.
 * Every handler added gets its own sink, registered through Advise and listed with its cookie; the
 * connection point is found lazily on the first add and released when the last sink is removed or
 * on Dispose. The container stays referenced, so a new subscription after release reconnects.
 */
using System;
namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class IPatternCircleEvents_EventProvider : Rendario.XT.Instrument.gen.IPatternCircleEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Retained for every reconnection; only the constructor assigns it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Shared by both events; null exactly when m_ConnectionPoint is null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Runs only inside the add accessors' monitor, after they find m_ConnectionPoint null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint iconnectionpoint = null;
			// Identifier handed to FindConnectionPoint; it must stay 16 bytes long for the Guid
			// constructor.
			System.Guid guid = new System.Guid(new byte[]
			{
				108,
				183,
				114,
				134,
				193,
				205,
				16,
				72,
				157,
				105,
				210,
				27,
				198,
				205,
				181,
				182
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iconnectionpoint);
			this.m_ConnectionPoint = iconnectionpoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public event Rendario.XT.Instrument.gen.IPatternCircleEvents_OnErrorEventHandler OnError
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
					Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper iPatternCircleEvents_SinkHelper = new Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper();
					int cookie = 0;
					// A throwing Advise leaves the list unchanged; the finally block releases the
					// monitor either way.
					this.m_ConnectionPoint.Advise(iPatternCircleEvents_SinkHelper, out cookie);
					iPatternCircleEvents_SinkHelper.m_dwCookie = cookie;
					iPatternCircleEvents_SinkHelper.m_OnErrorDelegate = value;
					this.m_aEventSinkHelpers.Add(iPatternCircleEvents_SinkHelper);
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
					// Null before the first add and after a full release, making removal a no-op.
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper iPatternCircleEvents_SinkHelper = (Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							// Equality is delegate equality, and only the first match is removed
							// per call.
							if (iPatternCircleEvents_SinkHelper.m_OnErrorDelegate != null && iPatternCircleEvents_SinkHelper.m_OnErrorDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iPatternCircleEvents_SinkHelper.m_dwCookie);
								// count was taken before RemoveAt, so 1 here means the list is now
								// empty; the connection point is released and both fields cleared,
								// sending the next add through Init.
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
		/// Same pattern as OnError, with the handler stored in the sink's state-change slot.
		/// </summary>
		public event Rendario.XT.Instrument.gen.IPatternCircleEvents_OnStateChangedEventHandler OnStateChanged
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
					Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper iPatternCircleEvents_SinkHelper = new Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(iPatternCircleEvents_SinkHelper, out cookie);
					iPatternCircleEvents_SinkHelper.m_dwCookie = cookie;
					iPatternCircleEvents_SinkHelper.m_OnStateChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(iPatternCircleEvents_SinkHelper);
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
							Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper iPatternCircleEvents_SinkHelper = (Rendario.XT.Instrument.gen.IPatternCircleEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (iPatternCircleEvents_SinkHelper.m_OnStateChangedDelegate != null && iPatternCircleEvents_SinkHelper.m_OnStateChangedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iPatternCircleEvents_SinkHelper.m_dwCookie);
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
		/// Only stores the container; nothing connects until a handler is added.
		/// </summary>
		public IPatternCircleEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unregisters each listed sink by cookie before releasing the connection point; the null
		/// check makes a second call do nothing beyond SuppressFinalize.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IPatternCircleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
