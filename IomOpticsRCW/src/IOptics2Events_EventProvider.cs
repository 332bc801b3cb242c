/*
 * Turns the four change notifications of IOptics2Events into .NET event accessors over one COM
 * connection point that all four share. The source is held weakly, and the first add of any event
 * runs Init. Each add then advises a new sink helper that carries one delegate and its cookie. A
 * remove finds the first sink whose delegate for that event equals the handler, unadvises it, and
 * releases the connection point when it was the only sink left, so the next add connects afresh.
 * All accessors and Dispose synchronise on this instance.
 */
namespace IomOpticsRCW {
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

internal sealed partial class IOptics2Events_EventProvider : IOptics2Events_Event, IDisposable
{
	/// <summary>
	/// Weak, so the provider never keeps the source alive by itself.
	/// </summary>
	private WeakReference m_wkConnectionPointContainer;
	/// <summary>
	/// Shared by all four events, so the teardown test in each remove counts sinks of every event.
	/// Example: with one MagnificationChanged and one CameraLengthChanged handler added, count is
	/// 2; removing either keeps the connection, and removing the other afterwards releases it.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Set and cleared together with the sink list: Init sets both, and remove and Dispose null
	/// both.
	/// </summary>
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Runs under the lock when no connection point is held; if the source has been collected, the
	/// call through the null Target throws.
	/// </summary>
	private void Init()
	{
		IConnectionPoint connectionPoint = null;
		// The 16-byte interface ID of the event interface, passed to FindConnectionPoint.
		Guid riid = new Guid(new byte[] { 0x48, 0x38, 0xa5, 0xd1, 8, 0x9b, 0x6f, 0x45, 0xb7, 0xc6, 0x8d, 0xc1, 0x3e, 0x74, 0xaf, 0x6d });
		((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
		this.m_ConnectionPoint = connectionPoint;
		this.m_aEventSinkHelpers = new ArrayList();
	}

	public void add_MagnificationChanged(IOptics2Events_MagnificationChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			// The ref overload reports whether the monitor was acquired, so finally never exits a
			// monitor it does not hold.
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// A sink per handler means the source makes one callback per subscription, and each
			// subscription is unadvised on its own.
			IOptics2Events_SinkHelper sink = new IOptics2Events_SinkHelper();
			int cookie = 0;
			// Advise runs before the delegate is stored; a callback arriving in between finds the
			// field null and is ignored by the sink.
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_MagnificationChangedDelegate = handler;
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

	public void remove_MagnificationChanged(IOptics2Events_MagnificationChangedEventHandler handler)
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
					IOptics2Events_SinkHelper helper = (IOptics2Events_SinkHelper) this.m_aEventSinkHelpers[i];
					// Only sinks created for MagnificationChanged have this field set; the first
					// equal delegate is removed and the loop stops.
					if ((helper.m_MagnificationChangedDelegate != null) && helper.m_MagnificationChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// count was read before RemoveAt, so 1 means the list is now empty and the
						// RCW can be released.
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

	public void add_CameraLengthChanged(IOptics2Events_CameraLengthChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// Same lazy connection step as the magnification accessor.
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IOptics2Events_SinkHelper sink = new IOptics2Events_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only the camera-length delegate is wired; the sink's other three fields stay null.
			sink.m_CameraLengthChangedDelegate = handler;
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

	public void remove_CameraLengthChanged(IOptics2Events_CameraLengthChangedEventHandler handler)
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
					IOptics2Events_SinkHelper helper = (IOptics2Events_SinkHelper) this.m_aEventSinkHelpers[i];
					// Sinks wired for other events have this field null and are skipped.
					if ((helper.m_CameraLengthChangedDelegate != null) && helper.m_CameraLengthChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// Releases the connection point only if no sink of any of the four events
						// remains.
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

	public void add_FullScanFieldOfViewChanged(IOptics2Events_FullScanFieldOfViewChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// Any first subscription, whichever event it is for, triggers Init.
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IOptics2Events_SinkHelper sink = new IOptics2Events_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// The field-of-view delegate is the only one set on this sink.
			sink.m_FullScanFieldOfViewChangedDelegate = handler;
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

	public void remove_FullScanFieldOfViewChanged(IOptics2Events_FullScanFieldOfViewChangedEventHandler handler)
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
					IOptics2Events_SinkHelper helper = (IOptics2Events_SinkHelper) this.m_aEventSinkHelpers[i];
					// Matches by Delegate.Equals; an equal handler added twice needs two removes.
					if ((helper.m_FullScanFieldOfViewChangedDelegate != null) && helper.m_FullScanFieldOfViewChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// With more sinks left, the connection point and the list stay in place.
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

	public void add_ProbeConvergenceSemiAngleChanged(IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// Same lazy connection step as the other add accessors.
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IOptics2Events_SinkHelper sink = new IOptics2Events_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only the convergence-angle delegate is set; the sink ignores the other three
			// callbacks.
			sink.m_ProbeConvergenceSemiAngleChangedDelegate = handler;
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

	public void remove_ProbeConvergenceSemiAngleChanged(IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler handler)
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
					IOptics2Events_SinkHelper helper = (IOptics2Events_SinkHelper) this.m_aEventSinkHelpers[i];
					// A handler never added, or a list already nulled, leaves everything
					// unchanged.
					if ((helper.m_ProbeConvergenceSemiAngleChangedDelegate != null) && helper.m_ProbeConvergenceSemiAngleChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// After release, m_ConnectionPoint is null, so the next add of any event
						// runs Init again.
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

	public void add_FocusDependentRotationCenterCorrectionEnabledChanged(IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (this.m_ConnectionPoint == null)
			{
				// Same lazy connection step as the other add accessors.
				this.Init();
			}
			IOptics2Events_SinkHelper sink = new IOptics2Events_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// Only the rotation-center-correction delegate is wired on this sink.
			sink.m_FocusDependentRotationCenterCorrectionEnabledChangedDelegate = handler;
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

	public void remove_FocusDependentRotationCenterCorrectionEnabledChanged(IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler handler)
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
					IOptics2Events_SinkHelper helper = (IOptics2Events_SinkHelper) this.m_aEventSinkHelpers[i];
					// Skips sinks for the other three events, whose field for this event is null.
					if ((helper.m_FocusDependentRotationCenterCorrectionEnabledChangedDelegate != null) && helper.m_FocusDependentRotationCenterCorrectionEnabledChangedDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// True only when this removal empties the shared list.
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

	public IOptics2Events_EventProvider(object container)
	{
		// Stores only a weak reference; the cast fails at once if the object is not a connection
		// point container.
		this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
	}

	public void Dispose()
	{
		// The same monitor as all eight accessors, so teardown cannot run during an add or remove.
		lock (this)
		{
			if (this.m_ConnectionPoint != null)
			{
				// Unadvises every listed sink, whatever event it serves, before the connection
				// point is released.
				foreach (IOptics2Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				Marshal.ReleaseComObject(this.m_ConnectionPoint);
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
		// Runs outside the lock and on every call, even when nothing was connected.
		GC.SuppressFinalize(this);
	}
}
}
