/*
 * Bridges the NormalizationStarted and NormalizationFinished events of a COM source to .NET
 * handlers through one connection point. A weak reference to the source is taken at construction,
 * and the connection point is looked up on the first add. Every added handler gets its own sink
 * helper, Advise call and cookie. A remove unadvises the first sink holding an equal delegate, and
 * when that sink was the last one, the connection point is released and both fields are reset.
 * Add, remove and Dispose each hold the monitor on this instance.
 */
namespace IomOpticsRCW {
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

internal sealed partial class INormalizationEvents_EventProvider : INormalizationEvents_Event, IDisposable
{
	/// <summary>
	/// Target becomes null once the source is collected, because this reference does not keep it
	/// alive.
	/// </summary>
	private WeakReference m_wkConnectionPointContainer;
	/// <summary>
	/// Sinks for both events share this list, in the order they were added.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Called only under the lock and only while m_ConnectionPoint is null.
	/// </summary>
	private void Init()
	{
		IConnectionPoint connectionPoint = null;
		// The 16-byte interface ID handed to FindConnectionPoint.
		Guid riid = new Guid(new byte[] { 0x2a, 0xb0, 30, 0x49, 0x20, 0x63, 0x24, 0x48, 0xaf, 9, 0x85, 0x87, 0x30, 14, 0x41, 0xd3 });
		((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
		this.m_ConnectionPoint = connectionPoint;
		this.m_aEventSinkHelpers = new ArrayList();
	}

	public void add_NormalizationStarted(INormalizationEvents_NormalizationStartedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// A fresh sink is created per handler, even for a handler that was already added, so
			// each one gets its own cookie.
			INormalizationEvents_SinkHelper sink = new INormalizationEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only NormalizationStarted is wired on this sink; its NormalizationFinished field
			// stays null.
			sink.m_NormalizationStartedDelegate = handler;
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

	public void remove_NormalizationStarted(INormalizationEvents_NormalizationStartedEventHandler handler)
	{
		int count;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// The list is null before the first add and after teardown, and then removal is a
			// no-op.
			if (this.m_aEventSinkHelpers != null)
			{
				count = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					INormalizationEvents_SinkHelper helper = (INormalizationEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					if ((helper.m_NormalizationStartedDelegate != null) && helper.m_NormalizationStartedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						// The sink leaves the list before Unadvise runs, so if Unadvise throws,
						// the sink is already gone from the list and finally still releases the
						// lock.
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// True only when the list held one sink before removal: with count 1 the
						// connection point is released, while with count 3 it stays for the two
						// remaining sinks.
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

	public void add_NormalizationFinished(INormalizationEvents_NormalizationFinishedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			INormalizationEvents_SinkHelper sink = new INormalizationEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Sets only the finished delegate, so each sink serves exactly one handler of one
			// event.
			sink.m_NormalizationFinishedDelegate = handler;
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

	public void remove_NormalizationFinished(INormalizationEvents_NormalizationFinishedEventHandler handler)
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
					INormalizationEvents_SinkHelper helper = (INormalizationEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					// Sinks added for NormalizationStarted have this field null and are skipped.
					if ((helper.m_NormalizationFinishedDelegate != null) && helper.m_NormalizationFinishedDelegate.Equals(handler))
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

	public INormalizationEvents_EventProvider(object container)
	{
		// Only the weak reference is stored; no COM call is made until the first add.
		this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
	}

	public void Dispose()
	{
		lock (this)
		{
			if (this.m_ConnectionPoint != null)
			{
				// Unadvises the cookies of all remaining sinks, whichever event they serve.
				foreach (INormalizationEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				Marshal.ReleaseComObject(this.m_ConnectionPoint);
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
		// Called even when nothing was connected; a repeated Dispose reaches only this line.
		GC.SuppressFinalize(this);
	}
}
}
