/*
 * Connects COM connection-point events to .NET delegates for several event interfaces. Each
 * EventProvider keeps the source object's IConnectionPointContainer and looks up one connection
 * point the first time an add_ method runs. For each subscription it creates a new sink helper,
 * advises it, and stores the returned cookie and the caller's delegate on that helper, which it
 * then keeps in a list. The COM source calls the sink's interface methods, and each method
 * forwards to its stored delegate only when one is set. remove_ methods unadvise the first
 * matching sink and release the connection point when the last sink goes, Dispose unadvises every
 * sink still left, and all three run under the provider's own monitor.
 */
namespace Rendario.XT.Instrument.gen {
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Collections;
	
	
	internal sealed partial class IElectronBeamBeamModeControlEvents_EventProvider : IElectronBeamBeamModeControlEvents_Event, IDisposable {

		/// <summary>
		/// Source object, cast once in the constructor and kept for the provider's lifetime. Init
		/// can use it to find the connection point again after the last remove_ or Dispose has
		/// released it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer ;
		
		/// <summary>
		/// Sinks that are currently advised, in subscription order. It is null until Init runs and
		/// is set back to null whenever the connection point is released, which is why the remove_
		/// methods test it before use.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers ;
		
		/// <summary>
		/// Connection point for this event interface. Null means no subscription is active, and the
		/// next add_ must call Init first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint ;
		
		/// <summary>
		/// Must run under the provider's monitor, because it overwrites both the connection point
		/// and the sink list and drops any list that already exists.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null ;
			// Interface identifier of the event interface whose connection point is requested. The
			// Guid(byte[]) constructor requires exactly 16 bytes.
			Guid g = new Guid(new byte[] { 127, 231, 64, 143, 253, 182, 20, 78, 173, 68, 35, 175, 33, 51, 79, 55 }) ;
			// If this call throws, m_ConnectionPoint stays null and no sink list is created, so
			// the next add_ runs Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP) ;
			m_ConnectionPoint = pCP ;
			m_aEventSinkHelpers = (new System.Collections.ArrayList()) ;
		}
		
		/// <summary>
		/// Each add_ call advises a new sink, even for a delegate that is already subscribed.
		/// Subscribing the same handler twice makes it run twice per event, and removing it takes
		/// two remove_ calls.
		/// </summary>
		public void add_OnValueChanged(IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler pDelegate)  {
			// Uses the same monitor as lock(this) in Dispose, so subscribing, unsubscribing and
			// disposing never interleave on one provider.
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				// Advise runs before the helper is added to the list. If it throws, the helper is
				// never stored and nothing has to be undone.
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				// Unadvise accepts only this cookie later, so the cookie is stored on the sink it
				// identifies.
				sinkHelper.m_dwCookie = cookie ;
				// Only this event's slot is assigned on the new helper, so only
				// remove_OnValueChanged can later match it.
				sinkHelper.m_OnValueChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Unsubscribes by scanning the list for the first sink whose OnValueChanged delegate
		/// equals pDelegate. Passing a delegate that was never added does nothing, and so does
		/// calling this before any add_ or after Dispose.
		/// </summary>
		public void remove_OnValueChanged(IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					// cnt is read before any removal, so the test cnt == 1 below means the matched
					// sink was the only one in the list.
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						// Delegate Equals compares target and method, so a new delegate built from
						// the same instance method still matches the one that was passed to add_.
						if (((sinkHelper.m_OnValueChangedDelegate != null) 
									&& (sinkHelper.m_OnValueChangedDelegate.Equals(pDelegate) == true))) {
							// The sink leaves the list before Unadvise runs. If Unadvise throws,
							// the sink is already gone from the list and Dispose will not try it
							// again.
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							// Worked case: the list holds A (for OnValueChanged) and B (for
							// OnFinished). remove_OnFinished sees cnt 2, skips A, removes B and
							// keeps the connection point. A later remove_OnValueChanged sees cnt
							// 1, removes A, releases the connection point and nulls both fields,
							// so the next add_ runs Init.
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							// Stops after one match. cnt is stale once RemoveAt has shrunk the
							// list, so the loop must not go on indexing.
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Same advise-then-record steps as add_OnValueChanged, with the handler stored in the
		/// OnTargetValueChanged slot.
		/// </summary>
		public void add_OnTargetValueChanged(IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnTargetValueChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Matches on the OnTargetValueChanged slot only, so it never unadvises a sink that a
		/// different add_ method created.
		/// </summary>
		public void remove_OnTargetValueChanged(IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnTargetValueChangedDelegate != null) 
									&& (sinkHelper.m_OnTargetValueChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							// cnt counts sinks for every event of this interface, so the release
							// happens only when the overall last subscription goes.
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Subscriptions for all events share one connection point and one list. The connection
		/// point stays alive as long as any event of this interface still has a handler.
		/// </summary>
		public void add_OnFinished(IElectronBeamBeamModeControlEvents_OnFinishedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnFinishedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Matches on the OnFinished slot. If the sink it removes is the last one of any kind, the
		/// connection point is released as well.
		/// </summary>
		public void remove_OnFinished(IElectronBeamBeamModeControlEvents_OnFinishedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnFinishedDelegate != null) 
									&& (sinkHelper.m_OnFinishedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Same order as the other add_ methods: advise, store the cookie, then the delegate in the
		/// OnControllableChanged slot, then record the sink.
		/// </summary>
		public void add_OnControllableChanged(IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnControllableChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Removes only the earliest matching OnControllableChanged subscription. Later duplicates
		/// stay advised.
		/// </summary>
		public void remove_OnControllableChanged(IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnControllableChangedDelegate != null) 
									&& (sinkHelper.m_OnControllableChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Handler is kept in the OnAbortableChanged slot. Nothing here prevents the same delegate
		/// from being added more than once.
		/// </summary>
		public void add_OnAbortableChanged(IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnAbortableChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// If no sink matches, the list and the connection point are left unchanged.
		/// </summary>
		public void remove_OnAbortableChanged(IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnAbortableChangedDelegate != null) 
									&& (sinkHelper.m_OnAbortableChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Stores the handler in the OnStateAllowedChanged slot. Like every add_, it calls Init
		/// lazily when no connection point is held.
		/// </summary>
		public void add_OnStateAllowedChanged(IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnStateAllowedChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Same scan-and-unadvise logic as the other remove_ methods, keyed on the
		/// OnStateAllowedChanged slot.
		/// </summary>
		public void remove_OnStateAllowedChanged(IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnStateAllowedChangedDelegate != null) 
									&& (sinkHelper.m_OnStateAllowedChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Handler goes into the OnStateDisallowedChanged slot of a new sink with its own cookie.
		/// </summary>
		public void add_OnStateDisallowedChanged(IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnStateDisallowedChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Releases the connection point only when the matched sink was the sole entry in the list.
		/// </summary>
		public void remove_OnStateDisallowedChanged(IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnStateDisallowedChangedDelegate != null) 
									&& (sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Stores the handler in the OnError slot. The error callback reaches it only through the
		/// sink's forwarding method.
		/// </summary>
		public void add_OnError(IElectronBeamBeamModeControlEvents_OnErrorEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnErrorDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Keyed on the OnError slot and removes at most one subscription per call.
		/// </summary>
		public void remove_OnError(IElectronBeamBeamModeControlEvents_OnErrorEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnErrorDelegate != null) 
									&& (sinkHelper.m_OnErrorDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// The double-underscore event name is kept as it stands. The pair works exactly like the
		/// others.
		/// </summary>
		public void add__OnSynchronizedChanged(IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = (new IElectronBeamBeamModeControlEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m__OnSynchronizedChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Matches on the _OnSynchronizedChanged slot, with the same last-sink release rule.
		/// </summary>
		public void remove__OnSynchronizedChanged(IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper = ((IElectronBeamBeamModeControlEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m__OnSynchronizedChangedDelegate != null) 
									&& (sinkHelper.m__OnSynchronizedChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// The cast does the interface query. An object that does not support
		/// IConnectionPointContainer fails here with InvalidCastException rather than at the first
		/// subscription.
		/// </summary>
		public IElectronBeamBeamModeControlEvents_EventProvider(object pConnectionPointContainer) {
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)) ;
		}
		
		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose() {
			// Takes the same monitor as the add_ and remove_ methods.
			lock (this) {
				// A null connection point means nothing is advised: either there was never a
				// subscription, all were removed, or Dispose already ran. A second Dispose
				// therefore only suppresses finalization.
				if (m_ConnectionPoint != null) {
					// Each remaining sink is unadvised by its cookie before the connection point
					// is released. Nothing in the loop modifies the list being enumerated.
					foreach (IElectronBeamBeamModeControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					// With both fields null, a later add_ would run Init again and subscribe anew
					// through the container that is still held.
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this) ;
		}
	}
	
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented event interface to COM, and the
	/// connection point calls through that interface once the sink is advised.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IImageSimulator3Events_SinkHelper : IImageSimulator3Events {
		
		/// <summary>
		/// The provider sets this right after Advise returns. Any event arriving before then hits
		/// the null check and is dropped.
		/// </summary>
		public IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler m_OnImageRequestSynchronousEventDelegate ;
		
		/// <summary>
		/// Cookie returned by Advise. It stays 0 until the provider stores the real value.
		/// </summary>
		public int m_dwCookie ;
		
		/// <summary>
		/// Forwards width, height and the cookie string unchanged. With no delegate set, the event
		/// is ignored.
		/// </summary>
		public void OnImageRequestSynchronousEvent(int width, int height, string cookie)  {
			if ((m_OnImageRequestSynchronousEventDelegate != null)) {
				m_OnImageRequestSynchronousEventDelegate(width, height, cookie) ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// The constructor is internal, so only code in this assembly creates sinks. A new sink
		/// starts with no delegate and a cookie of 0.
		/// </summary>
		internal IImageSimulator3Events_SinkHelper() {
			m_dwCookie = 0 ;
			this.m_OnImageRequestSynchronousEventDelegate = null ;
		}
	}
	
	internal sealed partial class IImageSimulator3Events_EventProvider : IImageSimulator3Events_Event, IDisposable {
		
		/// <summary>
		/// Container supplied to the constructor, kept so Init can run again after a release.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer ;
		
		/// <summary>
		/// Null whenever no subscription is active, and recreated by Init.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers ;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint ;
		
		/// <summary>
		/// Same lazy lookup as in the beam-mode provider, using this interface's own identifier.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null ;
			Guid g = new Guid(new byte[] { 235, 194, 201, 107, 11, 93, 72, 74, 159, 129, 207, 114, 79, 139, 124, 160 }) ;
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP) ;
			m_ConnectionPoint = pCP ;
			m_aEventSinkHelpers = (new System.Collections.ArrayList()) ;
		}
		
		/// <summary>
		/// This interface has one event, so every sink in this provider's list carries a delegate
		/// set here.
		/// </summary>
		public void add_OnImageRequestSynchronousEvent(IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IImageSimulator3Events_SinkHelper sinkHelper = (new IImageSimulator3Events_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnImageRequestSynchronousEventDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Removes the first sink whose delegate equals pDelegate. With duplicates, the earliest
		/// subscription is removed first.
		/// </summary>
		public void remove_OnImageRequestSynchronousEvent(IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IImageSimulator3Events_SinkHelper sinkHelper = ((IImageSimulator3Events_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnImageRequestSynchronousEventDelegate != null) 
									&& (sinkHelper.m_OnImageRequestSynchronousEventDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							// Worked case: a single subscription gives cnt 1, so removing it
							// releases the connection point right away.
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// The cast fails with InvalidCastException if the object does not support
		/// IConnectionPointContainer.
		/// </summary>
		public IImageSimulator3Events_EventProvider(object pConnectionPointContainer) {
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)) ;
		}
		
		/// <summary>
		/// Unadvises every remaining sink and releases the connection point under the monitor.
		/// Finalization is suppressed even when nothing was advised.
		/// </summary>
		public void Dispose() {
			lock (this) {
				if (m_ConnectionPoint != null) {
					foreach (IImageSimulator3Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this) ;
		}
	}
	
	/// <summary>
	/// Sink for the user-data interface. It has two delegate slots, and a callback whose slot is
	/// null does nothing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IUserDataEvents_SinkHelper : IUserDataEvents {
		
		/// <summary>
		/// Set only by add_OnUserDataChanged. Sinks created for the other event leave it null.
		/// </summary>
		public IUserDataEvents_OnUserDataChangedEventHandler m_OnUserDataChangedDelegate ;
		
		/// <summary>
		/// Set only by add_OnUserDataInvalid.
		/// </summary>
		public IUserDataEvents_OnUserDataInvalidEventHandler m_OnUserDataInvalidDelegate ;
		
		/// <summary>
		/// Cookie from Advise, later passed to Unadvise.
		/// </summary>
		public int m_dwCookie ;
		
		/// <summary>
		/// Passes key and value through without conversion. value arrives as an object of whatever
		/// type the COM caller marshals.
		/// </summary>
		public void OnUserDataChanged(string key, object value)  {
			if ((m_OnUserDataChangedDelegate != null)) {
				m_OnUserDataChangedDelegate(key, value) ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// This callback carries no arguments and simply invokes the handler if one is set.
		/// </summary>
		public void OnUserDataInvalid()  {
			if ((m_OnUserDataInvalidDelegate != null)) {
				m_OnUserDataInvalidDelegate() ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// Both slots start null and the cookie starts at 0, so callbacks are ignored until the
		/// provider assigns a delegate.
		/// </summary>
		internal IUserDataEvents_SinkHelper() {
			m_dwCookie = 0 ;
			this.m_OnUserDataChangedDelegate = null ;
			this.m_OnUserDataInvalidDelegate = null ;
		}
	}
	
	internal sealed partial class IUserDataEvents_EventProvider : IUserDataEvents_Event, IDisposable {
		
		/// <summary>
		/// Source object, kept for repeated Init calls.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer ;
		
		private System.Collections.ArrayList m_aEventSinkHelpers ;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint ;
		
		/// <summary>
		/// Builds this interface's identifier and finds its connection point. As in the other
		/// providers, it replaces the sink list with a new empty one.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null ;
			Guid g = new Guid(new byte[] { 83, 121, 98, 15, 145, 40, 148, 73, 174, 32, 55, 241, 116, 177, 75, 2 }) ;
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP) ;
			m_ConnectionPoint = pCP ;
			m_aEventSinkHelpers = (new System.Collections.ArrayList()) ;
		}
		
		/// <summary>
		/// The two events of this interface share one connection point and one list. A handler for
		/// OnUserDataChanged keeps the connection point alive even after every OnUserDataInvalid
		/// handler is gone.
		/// </summary>
		public void add_OnUserDataChanged(IUserDataEvents_OnUserDataChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IUserDataEvents_SinkHelper sinkHelper = (new IUserDataEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnUserDataChangedDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Matches on the OnUserDataChanged slot only, and removes the earliest equal subscription.
		/// </summary>
		public void remove_OnUserDataChanged(IUserDataEvents_OnUserDataChangedEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IUserDataEvents_SinkHelper sinkHelper = ((IUserDataEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnUserDataChangedDelegate != null) 
									&& (sinkHelper.m_OnUserDataChangedDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Handler goes into the OnUserDataInvalid slot of a newly advised sink.
		/// </summary>
		public void add_OnUserDataInvalid(IUserDataEvents_OnUserDataInvalidEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_ConnectionPoint == null)) {
					Init() ;
				}
				IUserDataEvents_SinkHelper sinkHelper = (new IUserDataEvents_SinkHelper()) ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(sinkHelper, out cookie) ;
				sinkHelper.m_dwCookie = cookie ;
				sinkHelper.m_OnUserDataInvalidDelegate = pDelegate ;
				m_aEventSinkHelpers.Add(sinkHelper) ;
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// Keyed on the OnUserDataInvalid slot. Unknown delegates are ignored.
		/// </summary>
		public void remove_OnUserDataInvalid(IUserDataEvents_OnUserDataInvalidEventHandler pDelegate)  {
			System.Threading.Monitor.Enter(this) ;
			try {
				if ((m_aEventSinkHelpers != null)) {
					int cnt = m_aEventSinkHelpers.Count ;
					for (int i = 0 ; (i < cnt) ; i = (i + 1)) {
						IUserDataEvents_SinkHelper sinkHelper = ((IUserDataEvents_SinkHelper)(m_aEventSinkHelpers[i])) ;
						if (((sinkHelper.m_OnUserDataInvalidDelegate != null) 
									&& (sinkHelper.m_OnUserDataInvalidDelegate.Equals(pDelegate) == true))) {
							m_aEventSinkHelpers.RemoveAt(i) ;
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie) ;
							// cnt counts sinks for both events, so the release happens only when
							// the last sink of either kind is removed.
							if ((cnt == 1)) {
								Marshal.ReleaseComObject(m_ConnectionPoint) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}
							break ;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this) ;
			}
		}
		
		/// <summary>
		/// The cast fails with InvalidCastException for an object without
		/// IConnectionPointContainer.
		/// </summary>
		public IUserDataEvents_EventProvider(object pConnectionPointContainer) {
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)) ;
		}
		
		/// <summary>
		/// Unadvises all remaining sinks of both events, then releases the connection point.
		/// Calling it twice is harmless because the null check skips the second pass.
		/// </summary>
		public void Dispose() {
			lock (this) {
				if (m_ConnectionPoint != null) {
					foreach (IUserDataEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this) ;
		}
	}

	/// <summary>
	/// Sink for the vacuum gauge interface, with four delegate slots. Each callback forwards its
	/// single argument only when its own slot is set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IVacuumGaugeEvents_SinkHelper : IVacuumGaugeEvents {
		
		/// <summary>
		/// Target for OnStateChanged. While it is null, state changes are dropped.
		/// </summary>
		public IVacuumGaugeEvents_OnStateChangedEventHandler m_OnStateChangedDelegate ;
		
		public IVacuumGaugeEvents_OnPressureBandChangedEventHandler m_OnPressureBandChangedDelegate ;
		
		public IVacuumGaugeEvents_OnPressureChangedEventHandler m_OnPressureChangedDelegate ;
		
		public IVacuumGaugeEvents_OnColorChangedEventHandler m_OnColorChangedDelegate ;
		
		/// <summary>
		/// Cookie identifying this sink's subscription on the connection point.
		/// </summary>
		public int m_dwCookie ;
		
		/// <summary>
		/// Passes the VacuumGaugeState value through unchanged.
		/// </summary>
		public void OnStateChanged(VacuumGaugeState state)  {
			if ((m_OnStateChangedDelegate != null)) {
				m_OnStateChangedDelegate(state) ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// Forwards the new pressure band as received.
		/// </summary>
		public void OnPressureBandChanged(VacuumPressureBand newPressureBand)  {
			if ((m_OnPressureBandChangedDelegate != null)) {
				m_OnPressureBandChangedDelegate(newPressureBand) ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// measuredPressure is forwarded as given, with no range or unit check here.
		/// </summary>
		public void OnPressureChanged(double measuredPressure)  {
			if ((m_OnPressureChangedDelegate != null)) {
				m_OnPressureChangedDelegate(measuredPressure) ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// Forwards the new color value unchanged.
		/// </summary>
		public void OnColorChanged(VacuumDeviceColor newColor)  {
			if ((m_OnColorChangedDelegate != null)) {
				m_OnColorChangedDelegate(newColor) ;
			}
			else {
				return  ;
			}
		}
		
		/// <summary>
		/// Starts with a cookie of 0 and all four slots null, so every callback is ignored until a
		/// delegate is assigned.
		/// </summary>
		internal IVacuumGaugeEvents_SinkHelper() {
			m_dwCookie = 0 ;
			this.m_OnStateChangedDelegate = null ;
			this.m_OnPressureBandChangedDelegate = null ;
			this.m_OnPressureChangedDelegate = null ;
			this.m_OnColorChangedDelegate = null ;
		}
	}
}
