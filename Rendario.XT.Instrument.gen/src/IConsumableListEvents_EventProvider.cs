/*
 * Bridges a COM connection point to four .NET events: each handler added to any event gets its own
 * sink object, which is registered with the connection point through Advise and kept in a list
 * together with the returned cookie. The connection point is looked up lazily on the first
 * subscription and released when the last sink is removed or on Dispose; a later subscription
 * looks it up again from the retained container. Add, remove and Dispose all take the monitor on
 * the instance itself, so they never interleave.
 */
using System;
namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class IConsumableListEvents_EventProvider : Rendario.XT.Instrument.gen.IConsumableListEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set only by the constructor and never cleared, which lets Init reconnect after a
		/// release.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds the sinks of all four events in one list; null whenever m_ConnectionPoint is null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only under the instance lock while m_ConnectionPoint is null. A failing lookup
		/// surfaces as an exception from FindConnectionPoint before either field is assigned, so
		/// the calling add fails and the next add retries.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint iconnectionpoint = null;
			// Identifier passed to FindConnectionPoint; the Guid(byte[]) constructor needs exactly
			// 16 bytes.
			System.Guid guid = new System.Guid(new byte[]
			{
				53,
				170,
				233,
				16,
				175,
				191,
				115,
				66,
				167,
				92,
				115,
				255,
				72,
				210,
				201,
				35
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iconnectionpoint);
			this.m_ConnectionPoint = iconnectionpoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryAddedEventHandler OnConsumableListEntryAdded
		{
			add
			{
				// Monitor.Enter on this uses the same monitor as lock(this) in Dispose.
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = new Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper();
					int cookie = 0;
					// Advise runs before the handler is stored, so a call arriving in between
					// reaches a null delegate and is dropped by the sink. If Advise throws, the
					// sink is never listed and the finally block still releases the monitor.
					this.m_ConnectionPoint.Advise(iConsumableListEvents_SinkHelper, out cookie);
					iConsumableListEvents_SinkHelper.m_dwCookie = cookie;
					iConsumableListEvents_SinkHelper.m_OnConsumableListEntryAddedDelegate = value;
					// Kept with its cookie so remove and Dispose can Unadvise it.
					this.m_aEventSinkHelpers.Add(iConsumableListEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first sink whose Added handler equals value is dropped, so a handler added
			// twice needs two removals; removing an unknown handler, or removing before any add,
			// changes nothing.
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						// count is read once; the loop breaks right after RemoveAt, so the
						// shrunken list is never indexed past its end.
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = (Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							// Sinks made for the other events hold null in this slot and are
							// skipped.
							if (iConsumableListEvents_SinkHelper.m_OnConsumableListEntryAddedDelegate != null && iConsumableListEvents_SinkHelper.m_OnConsumableListEntryAddedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iConsumableListEvents_SinkHelper.m_dwCookie);
								// count == 1 means this was the last sink. Example: with handlers
								// A and B, removing A sees count 2 and keeps the connection;
								// removing B then sees count 1 and releases it, so the next add
								// calls Init.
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
		/// Follows the same scheme as OnConsumableListEntryAdded, using the sink's Updated slot.
		/// </summary>
		public event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryUpdatedEventHandler OnConsumableListEntryUpdated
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
					Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = new Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(iConsumableListEvents_SinkHelper, out cookie);
					iConsumableListEvents_SinkHelper.m_dwCookie = cookie;
					iConsumableListEvents_SinkHelper.m_OnConsumableListEntryUpdatedDelegate = value;
					this.m_aEventSinkHelpers.Add(iConsumableListEvents_SinkHelper);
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
							Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = (Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (iConsumableListEvents_SinkHelper.m_OnConsumableListEntryUpdatedDelegate != null && iConsumableListEvents_SinkHelper.m_OnConsumableListEntryUpdatedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iConsumableListEvents_SinkHelper.m_dwCookie);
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
		/// Same scheme again, using the sink's Retracted slot.
		/// </summary>
		public event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryRetractedEventHandler OnConsumableListEntryRetracted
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
					Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = new Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(iConsumableListEvents_SinkHelper, out cookie);
					iConsumableListEvents_SinkHelper.m_dwCookie = cookie;
					iConsumableListEvents_SinkHelper.m_OnConsumableListEntryRetractedDelegate = value;
					this.m_aEventSinkHelpers.Add(iConsumableListEvents_SinkHelper);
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
							Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = (Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (iConsumableListEvents_SinkHelper.m_OnConsumableListEntryRetractedDelegate != null && iConsumableListEvents_SinkHelper.m_OnConsumableListEntryRetractedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iConsumableListEvents_SinkHelper.m_dwCookie);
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
		/// Same scheme again, using the sink's Tick slot.
		/// </summary>
		public event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryTickEventHandler OnConsumableListEntryTick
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
					Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = new Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(iConsumableListEvents_SinkHelper, out cookie);
					iConsumableListEvents_SinkHelper.m_dwCookie = cookie;
					iConsumableListEvents_SinkHelper.m_OnConsumableListEntryTickDelegate = value;
					this.m_aEventSinkHelpers.Add(iConsumableListEvents_SinkHelper);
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
							Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper iConsumableListEvents_SinkHelper = (Rendario.XT.Instrument.gen.IConsumableListEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (iConsumableListEvents_SinkHelper.m_OnConsumableListEntryTickDelegate != null && iConsumableListEvents_SinkHelper.m_OnConsumableListEntryTickDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(iConsumableListEvents_SinkHelper.m_dwCookie);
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
		/// The cast throws InvalidCastException if the object lacks IConnectionPointContainer; a
		/// null container passes and only fails when the first add calls Init.
		/// </summary>
		public IConsumableListEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises every listed sink, then releases and clears the connection point; with nothing
		/// connected it does nothing but SuppressFinalize, and a later add reconnects through Init.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IConsumableListEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
