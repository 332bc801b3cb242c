/*
 * Routes COM connection-point events for four event interfaces to .NET delegates. Each sink helper
 * implements one event interface and forwards a callback to the one delegate field set on it, or
 * drops it if that field is null. Each event provider wraps an IConnectionPointContainer. On the
 * first add_ call it looks up the connection point, then advises one new sink per handler and
 * records the cookie Advise returns. Removing the last sink, or calling Dispose, unadvises,
 * releases the connection point and clears the list, so a later add_ runs Init again.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Common.gen {
/// <summary>
/// Callback target handed to IConnectionPoint.Advise. ClassInterfaceType.None exposes only the
/// implemented event interface to COM, and FHidden keeps the class out of type-library browsing.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IParameterBooleanEvents_SinkHelper : IParameterBooleanEvents
{
	/// <summary>
	/// A sink is created per subscription, so at most one of these delegate fields is set; the
	/// other stays null and its events are ignored by this sink.
	/// </summary>
	public IParameterBooleanEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
	public IParameterBooleanEvents_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate;
	/// <summary>
	/// Cookie from Advise, needed later by Unadvise to detach exactly this sink; 0 until the
	/// provider assigns it.
	/// </summary>
	public int m_dwCookie;
	/// <summary>
	/// Invoked by the COM source; with no value-changed handler on this sink the call is a no-op
	/// rather than an error.
	/// </summary>
	public void OnValueChanged(bool newValue) {
		if(m_OnValueChangedDelegate != null) {
			m_OnValueChangedDelegate(newValue);
			return;
		}
	}
	public void OnAccessibleChanged(enAccessType AccessType) {
		if(m_OnAccessibleChangedDelegate != null) {
			m_OnAccessibleChangedDelegate(AccessType);
			return;
		}
	}
	/// <summary>
	/// Internal so that, within this assembly, instances come from the event provider, which
	/// assigns the cookie and the single delegate.
	/// </summary>
	internal IParameterBooleanEvents_SinkHelper() {
		m_dwCookie = 0;
		m_OnValueChangedDelegate = null;
		m_OnAccessibleChangedDelegate = null;
	}
}
internal sealed partial class IParameterBooleanEvents_EventProvider : IParameterBooleanEvents_Event, IDisposable {
	/// <summary>
	/// Source object passed to the constructor; kept for the lifetime of the provider so Init can
	/// be rerun after the connection point is released.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// Sinks currently advised, in subscription order; null before the first add_ and after the
	/// last remove or Dispose.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null means not connected; add_ methods test it to decide whether Init must run.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only under the lock from an add_ method when no connection point is held.
		/// </summary>
		private void Init() {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint pcp = null;
		Guid iid;
		// Interface identifier passed to FindConnectionPoint to pick which of the container's
		// connection points is returned.
		iid = new Guid(new byte[]{0x5,0x51,0xe4,0x1,0x7,0x2b,0x4e,0x4c,0x9f,0xb1,0xd7,0x10,0xf6,0x93,0xfc,0x17});
		m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pcp);
		m_ConnectionPoint = pcp;
		// A fresh list each time, so reconnecting after a full release starts with no stale sinks.
		m_aEventSinkHelpers = new ArrayList();
		return;
	}
	/// <summary>
	/// Each call advises a new sink, even for a handler already added; adding the same handler
	/// twice gives two sinks and two cookies.
	/// </summary>
	public void add_OnValueChanged(IParameterBooleanEvents_OnValueChangedEventHandler handler) {
		// Locks on the provider itself so add, remove and Dispose never interleave on the
		// connection point or the list.
		lock(this) {
			if(m_ConnectionPoint == null) {
				Init();
			}
			IParameterBooleanEvents_SinkHelper eventSink = new IParameterBooleanEvents_SinkHelper();
			int cookie = 0;
			// Advise happens before the delegate is stored, so an event raised during Advise
			// reaches a sink with no handler and is dropped.
			m_ConnectionPoint.Advise(eventSink, out cookie);
			eventSink.m_dwCookie = cookie;
			eventSink.m_OnValueChangedDelegate = handler;
			m_aEventSinkHelpers.Add(eventSink);
		}
		return;
	}
	/// <summary>
	/// Finds the first sink whose value-changed delegate equals the handler and detaches it; an
	/// unknown handler or an empty provider does nothing.
	/// </summary>
	public void remove_OnValueChanged(IParameterBooleanEvents_OnValueChangedEventHandler handler) {
		lock(this) {
			if(m_aEventSinkHelpers != null) {
				// Count taken before removal; the loop breaks right after RemoveAt, so the shifted
				// indices are never read.
				int cnt = m_aEventSinkHelpers.Count;
				for(int i = 0; i < cnt; i++) {
					IParameterBooleanEvents_SinkHelper sink = (IParameterBooleanEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Delegate equality compares target and method, so a new delegate built from
					// the same method and instance matches.
					if( (sink.m_OnValueChangedDelegate != null) && (sink.m_OnValueChangedDelegate.Equals(handler)) ) {
						m_aEventSinkHelpers.RemoveAt(i);
						// Uses the cookie saved at Advise time to detach only this sink from the
						// COM source.
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						// cnt is the count before removal, so cnt <= 1 means the list is now
						// empty. With two sinks, removing one leaves the connection open; removing
						// the second then releases it.
						if( cnt <= 1 ) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only one sink is removed per call; a handler added twice needs two
						// removes.
						break;
					}
				}
			}
		}
		return;
	}
	/// <summary>
	/// Same lazy connect and per-handler sink as add_OnValueChanged; sinks for different events
	/// share one connection point and one list.
	/// </summary>
	public void add_OnAccessibleChanged(IParameterBooleanEvents_OnAccessibleChangedEventHandler handler) {
		lock(this) {
			if(m_ConnectionPoint == null) {
				Init();
			}
			IParameterBooleanEvents_SinkHelper eventSink = new IParameterBooleanEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(eventSink, out cookie);
			eventSink.m_dwCookie = cookie;
			eventSink.m_OnAccessibleChangedDelegate = handler;
			m_aEventSinkHelpers.Add(eventSink);
		}
		return;
	}
	/// <summary>
	/// Matches only on the access-change delegate, so a value-changed sink with an equal handler is
	/// never removed here.
	/// </summary>
	public void remove_OnAccessibleChanged(IParameterBooleanEvents_OnAccessibleChangedEventHandler handler) {
		lock(this) {
			if(m_aEventSinkHelpers != null) {
				int cnt = m_aEventSinkHelpers.Count;
				for(int i = 0; i < cnt; i++) {
					IParameterBooleanEvents_SinkHelper sink = (IParameterBooleanEvents_SinkHelper) m_aEventSinkHelpers[i];
					if( (sink.m_OnAccessibleChangedDelegate != null) && (sink.m_OnAccessibleChangedDelegate.Equals(handler)) ) {
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						if( cnt <= 1 ) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		return;
	}
	/// <summary>
	/// The cast throws InvalidCastException if pcpc is not a connection-point container; no
	/// connection is made until the first add_.
	/// </summary>
	public IParameterBooleanEvents_EventProvider(object pcpc) {
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pcpc;
	}
	/// <summary>
	/// Unadvises every remaining sink, then releases the connection point; with no subscriptions it
	/// does nothing beyond SuppressFinalize.
	/// </summary>
	public void Dispose() {
		lock(this) {
			if(m_ConnectionPoint != null) {
				// The list is non-null whenever the connection point is, since Init sets both and
				// every clearing path nulls both.
				foreach (IParameterBooleanEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		// Runs outside the lock and whether or not anything was connected.
		GC.SuppressFinalize(this);
	}
}
}
namespace Rendario.XT.Common.gen {
/// <summary>
/// Sink for the float-pair events; as with the Boolean sink, only the one delegate set by the
/// provider receives calls.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IParameterFloatPairEvents_SinkHelper : IParameterFloatPairEvents
{
	public IParameterFloatPairEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
	public IParameterFloatPairEvents_OnLimitsChangedEventHandler m_OnLimitsChangedDelegate;
	public IParameterFloatPairEvents_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate;
	public int m_dwCookie;
	/// <summary>
	/// X and Y arrive together in one callback and are forwarded in that order.
	/// </summary>
	public void OnValueChanged(double newValueX,double newValueY) {
		if(m_OnValueChangedDelegate != null) {
			m_OnValueChangedDelegate(newValueX,newValueY);
			return;
		}
	}
	/// <summary>
	/// Argument order is min X, max X, min Y, max Y, passed through unchanged without checking that
	/// min ≤ max.
	/// </summary>
	public void OnLimitsChanged(double MinValueX,double MaxValueX,double MinValueY,double MaxValueY) {
		if(m_OnLimitsChangedDelegate != null) {
			m_OnLimitsChangedDelegate(MinValueX,MaxValueX,MinValueY,MaxValueY);
			return;
		}
	}
	public void OnAccessibleChanged(enAccessType AccessType) {
		if(m_OnAccessibleChangedDelegate != null) {
			m_OnAccessibleChangedDelegate(AccessType);
			return;
		}
	}
	internal IParameterFloatPairEvents_SinkHelper() {
		m_dwCookie = 0;
		m_OnValueChangedDelegate = null;
		m_OnLimitsChangedDelegate = null;
		m_OnAccessibleChangedDelegate = null;
	}
}
internal sealed partial class IParameterFloatPairEvents_EventProvider : IParameterFloatPairEvents_Event, IDisposable {
	/// <summary>
	/// Same state and lifecycle as the Boolean provider: container kept, list and connection point
	/// created together in Init and cleared together.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Identical to the Boolean Init except for the interface identifier passed to
		/// FindConnectionPoint.
		/// </summary>
		private void Init() {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint pcp = null;
		Guid iid;
		iid = new Guid(new byte[]{0xa4,0x52,0x3d,0xe8,0x9d,0xa2,0x56,0x4b,0x83,0x97,0x7e,0x86,0x6e,0xa1,0x90,0xa0});
		m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pcp);
		m_ConnectionPoint = pcp;
		m_aEventSinkHelpers = new ArrayList();
		return;
	}
	/// <summary>
	/// Advises one new sink per call and stores the cookie before adding the sink to the shared
	/// list.
	/// </summary>
	public void add_OnValueChanged(IParameterFloatPairEvents_OnValueChangedEventHandler handler) {
		lock(this) {
			if(m_ConnectionPoint == null) {
				Init();
			}
			IParameterFloatPairEvents_SinkHelper eventSink = new IParameterFloatPairEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(eventSink, out cookie);
			eventSink.m_dwCookie = cookie;
			eventSink.m_OnValueChangedDelegate = handler;
			m_aEventSinkHelpers.Add(eventSink);
		}
		return;
	}
	/// <summary>
	/// Removes the first matching value-changed sink; when it was the last sink of any kind, the
	/// connection point is released.
	/// </summary>
	public void remove_OnValueChanged(IParameterFloatPairEvents_OnValueChangedEventHandler handler) {
		lock(this) {
			if(m_aEventSinkHelpers != null) {
				int cnt = m_aEventSinkHelpers.Count;
				for(int i = 0; i < cnt; i++) {
					IParameterFloatPairEvents_SinkHelper sink = (IParameterFloatPairEvents_SinkHelper) m_aEventSinkHelpers[i];
					if( (sink.m_OnValueChangedDelegate != null) && (sink.m_OnValueChangedDelegate.Equals(handler)) ) {
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						if( cnt <= 1 ) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		return;
	}
	/// <summary>
	/// Limits handlers get their own sink; the other two delegate fields on that sink stay null.
	/// </summary>
	public void add_OnLimitsChanged(IParameterFloatPairEvents_OnLimitsChangedEventHandler handler) {
		lock(this) {
			if(m_ConnectionPoint == null) {
				Init();
			}
			IParameterFloatPairEvents_SinkHelper eventSink = new IParameterFloatPairEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(eventSink, out cookie);
			eventSink.m_dwCookie = cookie;
			eventSink.m_OnLimitsChangedDelegate = handler;
			m_aEventSinkHelpers.Add(eventSink);
		}
		return;
	}
	/// <summary>
	/// Same search as the other removes but keyed on the limits delegate; cnt &lt;= 1 again detects
	/// that the list has just emptied.
	/// </summary>
	public void remove_OnLimitsChanged(IParameterFloatPairEvents_OnLimitsChangedEventHandler handler) {
		lock(this) {
			if(m_aEventSinkHelpers != null) {
				int cnt = m_aEventSinkHelpers.Count;
				for(int i = 0; i < cnt; i++) {
					IParameterFloatPairEvents_SinkHelper sink = (IParameterFloatPairEvents_SinkHelper) m_aEventSinkHelpers[i];
					if( (sink.m_OnLimitsChangedDelegate != null) && (sink.m_OnLimitsChangedDelegate.Equals(handler)) ) {
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						if( cnt <= 1 ) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		return;
	}
	/// <summary>
	/// Access-change handlers share the connection point with value and limits handlers.
	/// </summary>
	public void add_OnAccessibleChanged(IParameterFloatPairEvents_OnAccessibleChangedEventHandler handler) {
		lock(this) {
			if(m_ConnectionPoint == null) {
				Init();
			}
			IParameterFloatPairEvents_SinkHelper eventSink = new IParameterFloatPairEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(eventSink, out cookie);
			eventSink.m_dwCookie = cookie;
			eventSink.m_OnAccessibleChangedDelegate = handler;
			m_aEventSinkHelpers.Add(eventSink);
		}
		return;
	}
	/// <summary>
	/// Releasing on the last removal drops the connection for all three event kinds, since they
	/// share one list.
	/// </summary>
	public void remove_OnAccessibleChanged(IParameterFloatPairEvents_OnAccessibleChangedEventHandler handler) {
		lock(this) {
			if(m_aEventSinkHelpers != null) {
				int cnt = m_aEventSinkHelpers.Count;
				for(int i = 0; i < cnt; i++) {
					IParameterFloatPairEvents_SinkHelper sink = (IParameterFloatPairEvents_SinkHelper) m_aEventSinkHelpers[i];
					if( (sink.m_OnAccessibleChangedDelegate != null) && (sink.m_OnAccessibleChangedDelegate.Equals(handler)) ) {
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						if( cnt <= 1 ) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		return;
	}
	/// <summary>
	/// Stores the container only; a failed cast throws here rather than on first subscription.
	/// </summary>
	public IParameterFloatPairEvents_EventProvider(object pcpc) {
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pcpc;
	}
	/// <summary>
	/// Detaches all sinks, whichever event they serve, before releasing the connection point.
	/// </summary>
	public void Dispose() {
		lock(this) {
			if(m_ConnectionPoint != null) {
				foreach (IParameterFloatPairEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
namespace Rendario.XT.Common.gen {
/// <summary>
/// Sink for the string-item events, which carry a single callback, so each sink holds just one
/// delegate field.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IStringItemEvents_SinkHelper : IStringItemEvents
{
	public IStringItemEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
	public int m_dwCookie;
	/// <summary>
	/// The controllable flag is passed through unchanged; with no handler the callback is ignored.
	/// </summary>
	public void OnControllableChanged(bool Controllable) {
		if(m_OnControllableChangedDelegate != null) {
			m_OnControllableChangedDelegate(Controllable);
			return;
		}
	}
	internal IStringItemEvents_SinkHelper() {
		m_dwCookie = 0;
		m_OnControllableChangedDelegate = null;
	}
}
internal sealed partial class IStringItemEvents_EventProvider : IStringItemEvents_Event, IDisposable {
	/// <summary>
	/// With one event kind, the list holds only controllable-changed sinks.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init() {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint pcp = null;
		Guid iid;
		iid = new Guid(new byte[]{0x86,0xa,0x59,0x33,0xf2,0xee,0xf2,0x4c,0x91,0xe5,0x63,0x43,0x5d,0x60,0x2d,0xe5});
		m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pcp);
		m_ConnectionPoint = pcp;
		m_aEventSinkHelpers = new ArrayList();
		return;
	}
	/// <summary>
	/// Lazily connects, then advises a new sink per handler under the provider lock.
	/// </summary>
	public void add_OnControllableChanged(IStringItemEvents_OnControllableChangedEventHandler handler) {
		lock(this) {
			if(m_ConnectionPoint == null) {
				Init();
			}
			IStringItemEvents_SinkHelper eventSink = new IStringItemEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(eventSink, out cookie);
			eventSink.m_dwCookie = cookie;
			eventSink.m_OnControllableChangedDelegate = handler;
			m_aEventSinkHelpers.Add(eventSink);
		}
		return;
	}
	/// <summary>
	/// Detaches the first sink whose delegate equals the handler; removing the last one releases
	/// the connection point and clears the list.
	/// </summary>
	public void remove_OnControllableChanged(IStringItemEvents_OnControllableChangedEventHandler handler) {
		lock(this) {
			if(m_aEventSinkHelpers != null) {
				int cnt = m_aEventSinkHelpers.Count;
				for(int i = 0; i < cnt; i++) {
					IStringItemEvents_SinkHelper sink = (IStringItemEvents_SinkHelper) m_aEventSinkHelpers[i];
					if( (sink.m_OnControllableChangedDelegate != null) && (sink.m_OnControllableChangedDelegate.Equals(handler)) ) {
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						if( cnt <= 1 ) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		return;
	}
	/// <summary>
	/// No COM call is made until a handler is added.
	/// </summary>
	public IStringItemEvents_EventProvider(object pcpc) {
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pcpc;
	}
	/// <summary>
	/// Unadvises each remaining cookie and releases the connection point; calling it twice is
	/// harmless because the second call finds it null.
	/// </summary>
	public void Dispose() {
		lock(this) {
			if(m_ConnectionPoint != null) {
				foreach (IStringItemEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
namespace Rendario.XT.Common.gen {
/// <summary>
/// Sink for the action events; it carries eleven callbacks, each forwarded to its own delegate
/// field when that field is set.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IActionEvents_SinkHelper : IActionEvents
{
	/// <summary>
	/// One delegate field per callback; a sink dispatches only the events whose field is non-null.
	/// </summary>
	public IActionEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
	public IActionEvents_OnStartableChangedEventHandler m_OnStartableChangedDelegate;
	public IActionEvents_OnCancellableChangedEventHandler m_OnCancellableChangedDelegate;
	public IActionEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
	public IActionEvents_OnTimeoutChangedEventHandler m_OnTimeoutChangedDelegate;
	public IActionEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;
	public IActionEvents_OnFinishedEventHandler m_OnFinishedDelegate;
	public IActionEvents_OnErrorEventHandler m_OnErrorDelegate;
	public IActionEvents_OnCancelledEventHandler m_OnCancelledDelegate;
	public IActionEvents_OnAbortedEventHandler m_OnAbortedDelegate;
	public IActionEvents_OnSynchronizedChangedEventHandler m_OnSynchronizedChangedDelegate;
	public int m_dwCookie;
	public void OnStateChanged(enActionState enValue) {
		if(m_OnStateChangedDelegate != null) {
			m_OnStateChangedDelegate(enValue);
			return;
		}
	}
	public void OnStartableChanged(bool bValue) {
		if(m_OnStartableChangedDelegate != null) {
			m_OnStartableChangedDelegate(bValue);
			return;
		}
	}
	public void OnCancellableChanged(bool bValue) {
		if(m_OnCancellableChangedDelegate != null) {
			m_OnCancellableChangedDelegate(bValue);
			return;
		}
	}
	public void OnAbortableChanged(bool bValue) {
		if(m_OnAbortableChangedDelegate != null) {
			m_OnAbortableChangedDelegate(bValue);
			return;
		}
	}
	public void OnTimeoutChanged(double dNewTimeOut) {
		if(m_OnTimeoutChangedDelegate != null) {
			m_OnTimeoutChangedDelegate(dNewTimeOut);
			return;
		}
	}
	/// <summary>
	/// The percentage is forwarded as received, with no check that it lies in 0–100.
	/// </summary>
	public void OnProgressChanged(int lPercentage) {
		if(m_OnProgressChangedDelegate != null) {
			m_OnProgressChangedDelegate(lPercentage);
			return;
		}
	}
	/// <summary>
	/// Events with no arguments just invoke the delegate; finished, cancelled and aborted arrive as
	/// separate callbacks.
	/// </summary>
	public void OnFinished() {
		if(m_OnFinishedDelegate != null) {
			m_OnFinishedDelegate();
			return;
		}
	}
	/// <summary>
	/// The error code is passed through as an integer without interpretation.
	/// </summary>
	public void OnError(int Error) {
		if(m_OnErrorDelegate != null) {
			m_OnErrorDelegate(Error);
			return;
		}
	}
	public void OnCancelled() {
		if(m_OnCancelledDelegate != null) {
			m_OnCancelledDelegate();
			return;
		}
	}
	public void OnAborted() {
		if(m_OnAbortedDelegate != null) {
			m_OnAbortedDelegate();
			return;
		}
	}
	public void OnSynchronizedChanged(bool bValue) {
		if(m_OnSynchronizedChangedDelegate != null) {
			m_OnSynchronizedChangedDelegate(bValue);
			return;
		}
	}
	/// <summary>
	/// Starts with cookie 0 and every delegate null, so until a field is set all eleven callbacks
	/// are no-ops.
	/// </summary>
	internal IActionEvents_SinkHelper() {
		m_dwCookie = 0;
		m_OnStateChangedDelegate = null;
		m_OnStartableChangedDelegate = null;
		m_OnCancellableChangedDelegate = null;
		m_OnAbortableChangedDelegate = null;
		m_OnTimeoutChangedDelegate = null;
		m_OnProgressChangedDelegate = null;
		m_OnFinishedDelegate = null;
		m_OnErrorDelegate = null;
		m_OnCancelledDelegate = null;
		m_OnAbortedDelegate = null;
		m_OnSynchronizedChangedDelegate = null;
	}
}
}
