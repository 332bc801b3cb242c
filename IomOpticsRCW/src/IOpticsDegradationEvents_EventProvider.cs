/*
 * Connects .NET handlers for the DegradationStateChanged and RecoveryFinished events of
 * IOpticsDegradationEvents to a COM source through one connection point. The source is referenced
 * weakly, and the connection point is found on the first add. Each add creates and advises its own
 * sink helper, keeping that sink's cookie. A remove unadvises the first sink whose delegate for
 * that event equals the handler, and releases the connection point when that sink was the last.
 * Every accessor and Dispose locks on this instance.
 */
namespace IomOpticsRCW {
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

internal sealed partial class IOpticsDegradationEvents_EventProvider : IOpticsDegradationEvents_Event, IDisposable
{
	/// <summary>
	/// Weak reference to the source; Init fails with a null Target once the source has been
	/// collected.
	/// </summary>
	private WeakReference m_wkConnectionPointContainer;
	/// <summary>
	/// Sinks for both events share this list; it is null whenever no connection point is held.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Looks up the connection point under the lock and resets the sink list to empty.
	/// </summary>
	private void Init()
	{
		IConnectionPoint connectionPoint = null;
		// 16-byte interface ID of the event interface passed to FindConnectionPoint.
		Guid riid = new Guid(new byte[] { 0x7d, 0xd0, 0xc7, 0x1f, 0x26, 0xa2, 0x37, 0x4e, 0x8b, 0xc2, 0x46, 0x68, 0x22, 0xf4, 0x1f, 0xa5 });
		((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
		this.m_ConnectionPoint = connectionPoint;
		this.m_aEventSinkHelpers = new ArrayList();
	}

	public void add_DegradationStateChanged(IOpticsDegradationEvents_DegradationStateChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// A separate sink per handler, so adding the same handler twice makes two COM
			// subscriptions.
			IOpticsDegradationEvents_SinkHelper sink = new IOpticsDegradationEvents_SinkHelper();
			int cookie = 0;
			// The cookie must be kept, because Unadvise identifies the subscription only by it.
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only DegradationStateChanged is wired; RecoveryFinished calls reaching this sink are
			// dropped.
			sink.m_DegradationStateChangedDelegate = handler;
			this.m_aEventSinkHelpers.Add(sink);
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(this);
			}
		}
	}

	public void remove_DegradationStateChanged(IOpticsDegradationEvents_DegradationStateChangedEventHandler handler)
	{
		int count;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// Nothing to remove before the first add or after teardown.
			if (this.m_aEventSinkHelpers != null)
			{
				count = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IOpticsDegradationEvents_SinkHelper helper = (IOpticsDegradationEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					// Only the first sink with an equal delegate is removed; the loop breaks right
					// after.
					if ((helper.m_DegradationStateChangedDelegate != null) && helper.m_DegradationStateChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// count holds the size before removal, so 1 means the last sink just left:
						// the RCW is released and both fields are nulled, and the next add runs
						// Init.
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
			if (lockTaken)
			{
				Monitor.Exit(this);
			}
		}
	}

	public void add_RecoveryFinished(IOpticsDegradationEvents_RecoveryFinishedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IOpticsDegradationEvents_SinkHelper sink = new IOpticsDegradationEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only RecoveryFinished is wired on this sink.
			sink.m_RecoveryFinishedDelegate = handler;
			this.m_aEventSinkHelpers.Add(sink);
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(this);
			}
		}
	}

	public void remove_RecoveryFinished(IOpticsDegradationEvents_RecoveryFinishedEventHandler handler)
	{
		int count;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_aEventSinkHelpers != null)
			{
				count = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IOpticsDegradationEvents_SinkHelper helper = (IOpticsDegradationEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					// Sinks for DegradationStateChanged have this field null and are skipped.
					if ((helper.m_RecoveryFinishedDelegate != null) && helper.m_RecoveryFinishedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
			if (lockTaken)
			{
				Monitor.Exit(this);
			}
		}
	}

	public IOpticsDegradationEvents_EventProvider(object container)
	{
		// The cast checks the source at construction; no connection is made yet.
		this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
	}

	public void Dispose()
	{
		// Shares the monitor with both add and remove pairs.
		lock (this)
		{
			if (this.m_ConnectionPoint != null)
			{
				// Cookies of all remaining sinks are unadvised before the release.
				foreach (IOpticsDegradationEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				Marshal.ReleaseComObject(this.m_ConnectionPoint);
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
		// Reached on every call, so a repeated Dispose does only this.
		GC.SuppressFinalize(this);
	}
}
}
