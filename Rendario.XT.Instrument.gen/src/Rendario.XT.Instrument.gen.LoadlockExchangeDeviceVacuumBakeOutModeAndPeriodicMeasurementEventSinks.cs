/*
 * Connects COM connection-point events from three event interfaces to .NET delegates. For each
 * interface, a sink helper implements the COM event interface and passes each callback to a
 * delegate field it holds. An event provider exposes .NET events whose add accessor creates one
 * helper per handler, advises it on the container's connection point and keeps it in a list. The
 * connection point is looked up on the first add and released when remove takes out the last
 * listed helper or on Dispose; a later add looks it up again. Add, remove and Dispose on one
 * provider serialize on that provider's own monitor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Rendario.XT.Instrument.gen {

	/// <summary>
	/// Receives state-change callbacks through the COM event interface it implements and passes
	/// each state value to m_OnStateChangedDelegate. ClassInterfaceType.None stops COM interop from
	/// generating a class interface, so callers reach it only through the event interface. FHidden
	/// marks the type as hidden in type libraries. The constructor is internal, so only this
	/// assembly creates helpers, one per subscribed handler.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class ILoadlockExchangeDeviceEvents_SinkHelper : ILoadlockExchangeDeviceEvents {
	
	/// <summary>
	/// The provider's add accessor sets this to the subscriber's handler. While it is null,
	/// callbacks are ignored. The provider's remove accessor finds a helper by comparing this field
	/// with Delegate.Equals.
	/// </summary>
	public ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
	/// <summary>
	/// Holds the cookie returned by IConnectionPoint.Advise for this helper. The provider passes it
	/// back to Unadvise to disconnect exactly this sink. It stays zero until the add accessor
	/// stores the cookie.
	/// </summary>
	public int m_dwCookie;
	
	public void OnStateChanged(LoadlockExchangeDeviceState State) {
		{
			// Copying the field into a local makes the null check and the call use the same
			// delegate, even if another thread reassigns the public field in between.
			ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler handler = this.m_OnStateChangedDelegate;
			if (handler != null) {
				handler(State);
				return;
			}
		}
	}
	
	/// <summary>
	/// The helper starts unconnected and without a handler. The provider fills in both fields right
	/// after Advise succeeds.
	/// </summary>
	internal ILoadlockExchangeDeviceEvents_SinkHelper() {
		this.m_dwCookie = 0;
		this.m_OnStateChangedDelegate = null;
	}
}


	internal sealed partial class ILoadlockExchangeDeviceEvents_EventProvider : ILoadlockExchangeDeviceEvents_Event, IDisposable {
	
	/// <summary>
	/// The constructor supplies this, and only Init uses it, to look up the connection point.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// Lists the sinks currently advised, each holding one handler. It is null before the first add
	/// and after the connection point is released; remove tests for that null, and Dispose only
	/// reads the list while m_ConnectionPoint is set.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// A null value means not connected. Add calls Init when it sees null, and the release paths in
	/// remove and Dispose set it back to null.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	
	/// <summary>
	/// Asks the container for the connection point with the interface ID below and starts an empty
	/// sink list. It is called only from the add accessor, under the provider's monitor. If the
	/// lookup throws, m_ConnectionPoint stays null and the next add tries again. A null container
	/// makes this method throw NullReferenceException.
	/// </summary>
	private void Init() {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
		// These 16 bytes form the interface ID requested from the container. The Guid(byte[])
		// constructor requires exactly 16 bytes.
		System.Guid tmp = new System.Guid(new byte[] {87, 85, 238, 26, 5, 24, 133, 71, 149, 196, 203, 2, 29, 92, 117, 76});
		m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out tempConnectionPoint);
		m_ConnectionPoint = tempConnectionPoint;
		// Init runs only after a release or before the first add, when the old list is already
		// null, so no advised sink is lost here.
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}
	
	/// <summary>
	/// Each subscription gets its own advised sink. Subscribing the same handler twice therefore
	/// creates two sinks, each advised separately.
	/// </summary>
	public event ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler OnStateChanged {
		add {
			// Monitor.Enter(this) takes the same monitor as lock(this) in Dispose, so add, remove
			// and Dispose never interleave on one provider.
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				ILoadlockExchangeDeviceEvents_SinkHelper helper = new ILoadlockExchangeDeviceEvents_SinkHelper();
				int tempCookie = 0;
				// Advise hands the helper to the COM source and returns the cookie needed later
				// for Unadvise. If Advise throws, the helper is never added to the list.
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				// Combining the helper's null field with value yields value itself. The field then
				// holds just this handler, which lets remove's Equals test match it.
				helper.m_OnStateChangedDelegate = ((ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler)(System.Delegate.Combine(helper.m_OnStateChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		// Takes out the first sink, in subscription order, whose handler equals value. Nothing
		// happens for a value that was never added, for a null value, or when the list is null.
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					// n is the count before removal. The loop breaks right after RemoveAt, so it
					// never reads the shifted indexes.
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						ILoadlockExchangeDeviceEvents_SinkHelper helper = ((ILoadlockExchangeDeviceEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnStateChangedDelegate != null) 
									&& (helper.m_OnStateChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// n == 1 means the sink just removed was the last one. Example: with n
							// = 1 the list becomes empty, the connection point is released, and
							// both fields return to null, so the next add runs Init again. With n
							// = 2 the connection point stays held for the remaining sink.
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// The cast makes a container that lacks IConnectionPointContainer fail with
	/// InvalidCastException here. A null container passes the cast and fails only at the first add.
	/// </summary>
	public ILoadlockExchangeDeviceEvents_EventProvider(object container) {
		m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
	}
	
	/// <summary>
	/// Unadvises every sink still advised, releases the connection point and suppresses
	/// finalization.
	/// </summary>
	public void Dispose() {
		// Uses the same monitor as add and remove. A second Dispose, or a Dispose before any add,
		// finds m_ConnectionPoint null and skips straight to SuppressFinalize.
		lock (this) {
			if (m_ConnectionPoint != null) {
				// The list is non-null whenever m_ConnectionPoint is, because Init sets both and
				// every release path clears both.
				foreach (ILoadlockExchangeDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		System.GC.SuppressFinalize(this);
	}
}


	/// <summary>
	/// Follows the same forwarding pattern as the loadlock sink, but for nine callbacks, each with
	/// its own delegate field. Each add accessor in the provider sets exactly one of these fields
	/// on a new helper. A helper therefore forwards only the callback its handler subscribed to and
	/// returns without doing anything for the other eight.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class IVacuumBakeOutModeEvents_SinkHelper : IVacuumBakeOutModeEvents {
	
	/// <summary>
	/// On a given helper, only the field for the event its handler was added to is non-null. Each
	/// remove accessor checks only its own field.
	/// </summary>
	public IVacuumBakeOutModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
	public IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
	public IVacuumBakeOutModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
	public IVacuumBakeOutModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
	public IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
	public IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
	public IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
	public IVacuumBakeOutModeEvents_OnErrorEventHandler m_OnErrorDelegate;
	public IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
	/// <summary>
	/// Holds the cookie from Advise, used by remove and Dispose to unadvise this helper alone.
	/// </summary>
	public int m_dwCookie;
	
	public void OnValueChanged(enVacuumBakeOutMode State) {
		{
			// Every callback in this class copies its delegate field into a local before the null
			// check, for the same reason as the loadlock sink.
			IVacuumBakeOutModeEvents_OnValueChangedEventHandler handler = this.m_OnValueChangedDelegate;
			if (handler != null) {
				handler(State);
				return;
			}
		}
	}
	
	public void OnTargetValueChanged(enVacuumBakeOutMode State) {
		{
			IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler handler = this.m_OnTargetValueChangedDelegate;
			if (handler != null) {
				handler(State);
				return;
			}
		}
	}
	
	public void OnFinished() {
		{
			IVacuumBakeOutModeEvents_OnFinishedEventHandler handler = this.m_OnFinishedDelegate;
			if (handler != null) {
				// This callback carries no arguments, so the handler is invoked with none.
				handler();
				return;
			}
		}
	}
	
	public void OnControllableChanged(bool Value) {
		{
			IVacuumBakeOutModeEvents_OnControllableChangedEventHandler handler = this.m_OnControllableChangedDelegate;
			if (handler != null) {
				handler(Value);
				return;
			}
		}
	}
	
	public void OnAbortableChanged(bool Value) {
		{
			IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler handler = this.m_OnAbortableChangedDelegate;
			if (handler != null) {
				handler(Value);
				return;
			}
		}
	}
	
	public void OnStateAllowedChanged(enVacuumBakeOutMode State) {
		{
			IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler handler = this.m_OnStateAllowedChangedDelegate;
			if (handler != null) {
				handler(State);
				return;
			}
		}
	}
	
	public void OnStateDisallowedChanged(enVacuumBakeOutMode State) {
		{
			IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler handler = this.m_OnStateDisallowedChangedDelegate;
			if (handler != null) {
				handler(State);
				return;
			}
		}
	}
	
	/// <summary>
	/// The int error code goes to the handler unchanged; nothing is translated here.
	/// </summary>
	public void OnError(int Error) {
		{
			IVacuumBakeOutModeEvents_OnErrorEventHandler handler = this.m_OnErrorDelegate;
			if (handler != null) {
				handler(Error);
				return;
			}
		}
	}
	
	/// <summary>
	/// The int value is forwarded as is, in the same way as the other callbacks.
	/// </summary>
	public void _OnSynchronizedChanged(int Value) {
		{
			IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler handler = this.m__OnSynchronizedChangedDelegate;
			if (handler != null) {
				handler(Value);
				return;
			}
		}
	}
	
	/// <summary>
	/// Every delegate starts null. The provider sets one of them after Advise succeeds, along with
	/// the cookie.
	/// </summary>
	internal IVacuumBakeOutModeEvents_SinkHelper() {
		this.m_dwCookie = 0;
		this.m_OnValueChangedDelegate = null;
		this.m_OnTargetValueChangedDelegate = null;
		this.m_OnFinishedDelegate = null;
		this.m_OnControllableChangedDelegate = null;
		this.m_OnAbortableChangedDelegate = null;
		this.m_OnStateAllowedChangedDelegate = null;
		this.m_OnStateDisallowedChangedDelegate = null;
		this.m_OnErrorDelegate = null;
		this.m__OnSynchronizedChangedDelegate = null;
	}
}


	internal sealed partial class IVacuumBakeOutModeEvents_EventProvider : IVacuumBakeOutModeEvents_Event, IDisposable {
	
	/// <summary>
	/// A single container and connection point serve all nine events of this provider.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// All nine events share this one list. For example, a helper added for OnError sits beside
	/// helpers added for OnValueChanged, so the count n in every remove covers sinks of all events.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	
	/// <summary>
	/// Works like the loadlock provider's Init, but with this interface's ID. It runs on the first
	/// add to any of the nine events, and again after a release.
	/// </summary>
	private void Init() {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
		System.Guid tmp = new System.Guid(new byte[] {252, 207, 103, 253, 98, 226, 64, 76, 177, 216, 96, 68, 58, 54, 61, 101});
		m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out tempConnectionPoint);
		m_ConnectionPoint = tempConnectionPoint;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}
	
	/// <summary>
	/// Each of the nine events below repeats this add/remove scheme and differs only in which
	/// helper field it sets and matches.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnValueChangedEventHandler OnValueChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				// The new helper carries only this handler, so later OnTargetValueChanged or
				// OnError callbacks on the same helper do nothing.
				helper.m_OnValueChangedDelegate = ((IVacuumBakeOutModeEvents_OnValueChangedEventHandler)(System.Delegate.Combine(helper.m_OnValueChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						// Helpers added for other events have null in this field and are skipped
						// by the scan.
						if (((helper.m_OnValueChangedDelegate != null) 
									&& (helper.m_OnValueChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Because n counts the helpers of all nine events, the connection
							// point is released only when the removed sink is the last one of any
							// event. Example: one OnValueChanged handler and one OnError handler
							// give n = 2, so removing the OnValueChanged handler keeps the
							// connection point for OnError.
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnTargetValueChangedDelegate and shares the helper list and connection
	/// point with the other events.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m_OnTargetValueChangedDelegate = ((IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler)(System.Delegate.Combine(helper.m_OnTargetValueChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnTargetValueChangedDelegate != null) 
									&& (helper.m_OnTargetValueChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// The release happens only if this was the last sink across all nine
							// events, not just the last for OnTargetValueChanged.
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnFinishedDelegate. The handler takes no arguments.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnFinishedEventHandler OnFinished {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				// Combining with null leaves just this handler in the OnFinished field.
				helper.m_OnFinishedDelegate = ((IVacuumBakeOutModeEvents_OnFinishedEventHandler)(System.Delegate.Combine(helper.m_OnFinishedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnFinishedDelegate != null) 
									&& (helper.m_OnFinishedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnControllableChangedDelegate and forwards the bool value.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnControllableChangedEventHandler OnControllableChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m_OnControllableChangedDelegate = ((IVacuumBakeOutModeEvents_OnControllableChangedEventHandler)(System.Delegate.Combine(helper.m_OnControllableChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnControllableChangedDelegate != null) 
									&& (helper.m_OnControllableChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// As in every remove here, n is the shared count taken before
							// RemoveAt.
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnAbortableChangedDelegate and forwards the bool value.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler OnAbortableChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m_OnAbortableChangedDelegate = ((IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler)(System.Delegate.Combine(helper.m_OnAbortableChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnAbortableChangedDelegate != null) 
									&& (helper.m_OnAbortableChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnStateAllowedChangedDelegate and forwards the mode value.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m_OnStateAllowedChangedDelegate = ((IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler)(System.Delegate.Combine(helper.m_OnStateAllowedChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnStateAllowedChangedDelegate != null) 
									&& (helper.m_OnStateAllowedChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnStateDisallowedChangedDelegate and forwards the mode value.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m_OnStateDisallowedChangedDelegate = ((IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler)(System.Delegate.Combine(helper.m_OnStateDisallowedChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnStateDisallowedChangedDelegate != null) 
									&& (helper.m_OnStateDisallowedChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m_OnErrorDelegate and forwards the int error code.
	/// </summary>
	public event IVacuumBakeOutModeEvents_OnErrorEventHandler OnError {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m_OnErrorDelegate = ((IVacuumBakeOutModeEvents_OnErrorEventHandler)(System.Delegate.Combine(helper.m_OnErrorDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnErrorDelegate != null) 
									&& (helper.m_OnErrorDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// The release leaves both fields null, so a later add to any of the
							// nine events runs Init again.
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Matches sinks on m__OnSynchronizedChangedDelegate, following the same scheme as the other
	/// eight events.
	/// </summary>
	public event IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IVacuumBakeOutModeEvents_SinkHelper helper = new IVacuumBakeOutModeEvents_SinkHelper();
				int tempCookie = 0;
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				helper.m__OnSynchronizedChangedDelegate = ((IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler)(System.Delegate.Combine(helper.m__OnSynchronizedChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					for (int i = 0; (i < n); i = (i + 1)) {
						IVacuumBakeOutModeEvents_SinkHelper helper = ((IVacuumBakeOutModeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m__OnSynchronizedChangedDelegate != null) 
									&& (helper.m__OnSynchronizedChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// As with the loadlock provider, the cast fails at construction for a container of the wrong
	/// type.
	/// </summary>
	public IVacuumBakeOutModeEvents_EventProvider(object container) {
		m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
	}
	
	/// <summary>
	/// Unadvises every sink still advised, releases the connection point and suppresses
	/// finalization.
	/// </summary>
	public void Dispose() {
		// Unadvises the sinks of all nine events in one pass over the shared list.
		lock (this) {
			if (m_ConnectionPoint != null) {
				// The list is non-null here because it is set and cleared together with
				// m_ConnectionPoint.
				foreach (IVacuumBakeOutModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		System.GC.SuppressFinalize(this);
	}
}


	/// <summary>
	/// Passes the argument-less measurement callback to its single delegate, in the same way as the
	/// other sink helpers.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class IPeriodicMeasurementEvents_SinkHelper : IPeriodicMeasurementEvents {
	
	/// <summary>
	/// The provider's add accessor sets this field, and remove compares against it with Equals.
	/// </summary>
	public IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler m_OnMeasurementChangedDelegate;
	public int m_dwCookie;
	
	public void OnMeasurementChanged() {
		{
			// Taking a local copy keeps the null check and the invocation on the same delegate.
			IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler handler = this.m_OnMeasurementChangedDelegate;
			if (handler != null) {
				handler();
				return;
			}
		}
	}
	
	/// <summary>
	/// The provider sets the cookie and the handler after Advise returns.
	/// </summary>
	internal IPeriodicMeasurementEvents_SinkHelper() {
		this.m_dwCookie = 0;
		this.m_OnMeasurementChangedDelegate = null;
	}
}


	internal sealed partial class IPeriodicMeasurementEvents_EventProvider : IPeriodicMeasurementEvents_Event, IDisposable {
	
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// Lists the advised sinks, one per subscription. It is null before the first add and after
	/// release.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// This field being null is the signal for add to call Init.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	
	/// <summary>
	/// Looks up the measurement event connection point by the interface ID below and starts an
	/// empty sink list. It runs only from add, under the monitor.
	/// </summary>
	private void Init() {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
		System.Guid tmp = new System.Guid(new byte[] {120, 134, 86, 122, 156, 35, 96, 76, 146, 110, 180, 33, 182, 134, 32, 245});
		m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out tempConnectionPoint);
		m_ConnectionPoint = tempConnectionPoint;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}
	
	/// <summary>
	/// A new sink is advised for each subscription, so a handler added twice is registered twice.
	/// </summary>
	public event IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler OnMeasurementChanged {
		add {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					this.Init();
				}
				IPeriodicMeasurementEvents_SinkHelper helper = new IPeriodicMeasurementEvents_SinkHelper();
				int tempCookie = 0;
				// The returned cookie is stored on the helper so this exact sink can be unadvised
				// later.
				m_ConnectionPoint.Advise(helper, out tempCookie);
				helper.m_dwCookie = tempCookie;
				// Combining with the helper's null field leaves exactly this handler.
				helper.m_OnMeasurementChangedDelegate = ((IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler)(System.Delegate.Combine(helper.m_OnMeasurementChangedDelegate, value)));
				m_aEventSinkHelpers.Add(helper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		remove {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null)) {
					int n = m_aEventSinkHelpers.Count;
					// Scans in subscription order and stops at the first equal handler, so a
					// handler added twice needs two removes.
					for (int i = 0; (i < n); i = (i + 1)) {
						IPeriodicMeasurementEvents_SinkHelper helper = ((IPeriodicMeasurementEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if (((helper.m_OnMeasurementChangedDelegate != null) 
									&& (helper.m_OnMeasurementChangedDelegate.Equals(value) == true))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Releases the connection point only when the sink removed was the
							// only one listed, so the next add looks it up again.
							if ((n == 1)) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	/// <summary>
	/// Stores the container. The connection point is not looked up until the first add.
	/// </summary>
	public IPeriodicMeasurementEvents_EventProvider(object container) {
		m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
	}
	
	/// <summary>
	/// Unadvises every sink still advised, releases the connection point and suppresses
	/// finalization.
	/// </summary>
	public void Dispose() {
		// Serializes with add and remove on the same monitor. A second call finds
		// m_ConnectionPoint null and does nothing inside the lock.
		lock (this) {
			if (m_ConnectionPoint != null) {
				// Each listed helper is unadvised with its own cookie before the connection point
				// is released.
				foreach (IPeriodicMeasurementEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
