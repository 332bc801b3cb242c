/*
 * Exposes the IsEnabledChanged and IsAllowedChanged events of IExternalPrecessionEvents as .NET
 * add and remove accessors by routing them through a COM connection point. The constructor keeps
 * the event source only through a weak reference. The first add looks up the connection point on
 * that source, and every add then advises a new sink helper and records its cookie and handler in
 * a list. A remove unadvises the first matching sink, and removing the only remaining sink
 * releases the connection point, so a later add starts over. The add and remove accessors and
 * Dispose all lock on this instance.
 */
namespace IomOpticsRCW {
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

internal sealed partial class IExternalPrecessionEvents_EventProvider : IExternalPrecessionEvents_Event, IDisposable
{
	/// <summary>
	/// Weak, so this provider does not keep the COM source alive; Init reads Target again each time
	/// it runs.
	/// </summary>
	private WeakReference m_wkConnectionPointContainer;
	/// <summary>
	/// Holds one sink helper per added handler, in the order they were added; it is null before the
	/// first add and again after the last remove or after Dispose.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// A null value means no subscription is active, and each add checks this to decide whether
	/// Init must run.
	/// </summary>
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Asks the source for the connection point of the event interface named by riid, then starts
	/// an empty sink list. If the source has been collected, Target is null and the
	/// FindConnectionPoint call throws, which leaves both fields unchanged.
	/// </summary>
	private void Init()
	{
		IConnectionPoint connectionPoint = null;
		// Interface ID of the event interface, built from its 16 raw bytes and passed by ref to
		// FindConnectionPoint.
		Guid riid = new Guid(new byte[] { 0x95, 5, 0x40, 0x85, 15, 0x9e, 0x38, 0x42, 0xb2, 0x5b, 120, 40, 220, 6, 0x42, 0x2c });
		((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
		this.m_ConnectionPoint = connectionPoint;
		this.m_aEventSinkHelpers = new ArrayList();
	}

	public void add_IsEnabledChanged(IExternalPrecessionEvents_IsEnabledChangedEventHandler handler)
	{
		// lockTaken lets the finally block release the monitor only when Enter actually acquired
		// it.
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				// Nothing is connected until the first handler of either event is added.
				this.Init();
			}
			IExternalPrecessionEvents_SinkHelper sink = new IExternalPrecessionEvents_SinkHelper();
			int cookie = 0;
			// Registers the sink with the source. The returned cookie is the only key Unadvise
			// accepts later, so it is stored on the sink. If Advise throws, the sink is never
			// listed and finally still releases the lock.
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only this event's delegate is set, so this sink ignores IsAllowedChanged calls. A
			// callback that arrives before this assignment is dropped by the sink's null check.
			sink.m_IsEnabledChangedDelegate = handler;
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

	public void remove_IsEnabledChanged(IExternalPrecessionEvents_IsEnabledChangedEventHandler handler)
	{
		int count;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// A null list means nothing is subscribed, so the call does nothing; a handler that
			// was never added also falls through without effect.
			if (this.m_aEventSinkHelpers != null)
			{
				count = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IExternalPrecessionEvents_SinkHelper helper = (IExternalPrecessionEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					// Delegate.Equals compares target and method, so a handler added twice needs
					// two removes, because break stops at the first match.
					if ((helper.m_IsEnabledChangedDelegate != null) && helper.m_IsEnabledChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// count is the size before RemoveAt, so this holds only when the removed
						// sink was the last one. Example: with two handlers added, the first
						// remove sees 2 and keeps the connection, while the second sees 1,
						// releases the connection point and nulls both fields so the next add runs
						// Init again.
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

	public void add_IsAllowedChanged(IExternalPrecessionEvents_IsAllowedChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IExternalPrecessionEvents_SinkHelper sink = new IExternalPrecessionEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_IsAllowedChangedDelegate = handler;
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

	public void remove_IsAllowedChanged(IExternalPrecessionEvents_IsAllowedChangedEventHandler handler)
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
					IExternalPrecessionEvents_SinkHelper helper = (IExternalPrecessionEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					if ((helper.m_IsAllowedChangedDelegate != null) && helper.m_IsAllowedChangedDelegate.Equals(handler))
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

	public IExternalPrecessionEvents_EventProvider(object container)
	{
		// The cast throws InvalidCastException if the object is not an IConnectionPointContainer,
		// so a wrong source fails here rather than at the first add.
		this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
	}

	public void Dispose()
	{
		// Uses the same monitor as the add and remove accessors.
		lock (this)
		{
			if (this.m_ConnectionPoint != null)
			{
				// Every remaining sink is unadvised by its cookie before the connection point is
				// released.
				foreach (IExternalPrecessionEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				Marshal.ReleaseComObject(this.m_ConnectionPoint);
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
		// Runs outside the lock and whether or not anything was connected; a second Dispose finds
		// m_ConnectionPoint null and only repeats this call.
		GC.SuppressFinalize(this);
	}
}
}
