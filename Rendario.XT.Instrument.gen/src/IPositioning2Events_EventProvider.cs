/*
 * Connects two COM callbacks, OnPositioning2StateChanged and OnNewPositioningBinaryMessage, to
 * .NET events through one shared connection point. Subscribing to either event for the first time
 * runs Init, which finds the connection point and creates the shared helper list. Each
 * subscription gets its own advised sink helper with only that event's delegate set, so the helper
 * ignores the other callback. Unsubscribing removes the first helper whose field for that event
 * matches. When the sole helper in the list is removed, or on Dispose, the connection point is
 * released.
 */
namespace Rendario.XT.Instrument.gen {
	using System;


	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPositioning2Events_SinkHelper : Rendario.XT.Instrument.gen.IPositioning2Events {
		
		/// <summary>
		/// Set only on helpers created by the OnPositioning2StateChanged add accessor.
		/// </summary>
		public Rendario.XT.Instrument.gen.IPositioning2Events_OnPositioning2StateChangedEventHandler m_OnPositioning2StateChangedDelegate;
		
		/// <summary>
		/// Set only on helpers created by the OnNewPositioningBinaryMessage add accessor.
		/// </summary>
		public Rendario.XT.Instrument.gen.IPositioning2Events_OnNewPositioningBinaryMessageEventHandler m_OnNewPositioningBinaryMessageDelegate;
		
		/// <summary>
		/// Forwards the integer to the handler as received; helpers created for the other event
		/// leave this field null.
		/// </summary>
		public void OnPositioning2StateChanged(int State) {
			if ((this.m_OnPositioning2StateChangedDelegate != null)) {
				this.m_OnPositioning2StateChangedDelegate(State);
				return;
			}
		}
		
		/// <summary>
		/// Passes its single integer argument unchanged, and only when this helper was advised for
		/// this event.
		/// </summary>
		public void OnNewPositioningBinaryMessage(int State) {
			if ((this.m_OnNewPositioningBinaryMessageDelegate != null)) {
				this.m_OnNewPositioningBinaryMessageDelegate(State);
				return;
			}
		}
		
		/// <summary>
		/// Cookie from Advise, used to unadvise this particular helper.
		/// </summary>
		public int m_dwCookie;
		internal IPositioning2Events_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnPositioning2StateChangedDelegate = null;
			this.m_OnNewPositioningBinaryMessageDelegate = null;
		}
	}
	
	
	internal sealed partial class IPositioning2Events_EventProvider : IPositioning2Events_Event, System.IDisposable {
		
		/// <summary>
		/// Shared by both events, so its count covers subscriptions to either one.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// This one COM connection serves both events; it is null when no subscription is active.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		// Private Functions
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// Builds the event interface ID from 16 bytes for the FindConnectionPoint lookup.
			System.Guid tempGuid = new System.Guid(new byte[] {
						150,
						185,
						157,
						199,
						22,
						80,
						106,
						76,
						163,
						49,
						26,
						248,
						229,
						131,
						223,
						124});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
			this.m_ConnectionPoint = tempConnectionPoint;
			// Each Init starts an empty list, replacing any list cleared by an earlier release.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// Event Functions for Event IPositioning2Events
		/// <summary>
		/// OnPositioning2StateChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IPositioning2Events_OnPositioning2StateChangedEventHandler OnPositioning2StateChanged {
			add {
				// Locking the instance keeps Init, Advise and the list update together as one
				// step.
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper();
					int tempCookie = 0;
					// The COM source receives the helper here; if Advise throws, the list stays
					// unchanged.
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// Only this event's delegate is set, so the helper forwards
					// OnPositioning2StateChanged and ignores the other callback.
					tempSinkHelper.m_OnPositioning2StateChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						// Scans all helpers, including those for the other event, whose field here
						// is null and so never matches.
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							if ((((tempSink.m_OnPositioning2StateChangedDelegate != null) 
										&& tempSink.m_OnPositioning2StateChangedDelegate.Equals(value)) == true)) {
								// The helper is removed from the list before Unadvise, so the list
								// no longer tracks it even if Unadvise throws.
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// Example: one state-change helper plus one binary-message helper
								// gives a count of 2; removing either keeps the connection for the
								// other.
								if ((tempLength > 1)) {
									break;
								}
								// Reached only when the list held a single helper; releasing here
								// ends the shared connection for both events.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// OnNewPositioningBinaryMessage
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IPositioning2Events_OnNewPositioningBinaryMessageEventHandler OnNewPositioningBinaryMessage {
			add {
				lock (this) {
					// Subscribing to this event first also sets up the connection that the other
					// event uses.
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper();
					int tempCookie = 0;
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// Assigns only the binary-message delegate, which marks this helper as
					// belonging to that event.
					tempSinkHelper.m_OnNewPositioningBinaryMessageDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IPositioning2Events_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							// Uses delegate value equality, so an equal handler matches even if it
							// is a different delegate instance.
							if ((((tempSink.m_OnNewPositioningBinaryMessageDelegate != null) 
										&& tempSink.m_OnNewPositioningBinaryMessageDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// The connection stays while other helpers of either event remain.
								if ((tempLength > 1)) {
									break;
								}
								// Clears both fields, so later removes find a null list and return
								// immediately.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
			}
		}
		// Dispose
		public void Dispose() {
			lock (this) {
				// Does nothing if no connection is held, so a second Dispose is harmless.
				if (m_ConnectionPoint != null) {
					// Unadvises the helpers of both events before releasing the shared connection
					// point.
					foreach (IPositioning2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs whether or not a connection was released.
			System.GC.SuppressFinalize(this);
		}
		// Constructor
		public IPositioning2Events_EventProvider(object objectWithConnectionPoints) {
			// Throws InvalidCastException for an object without IConnectionPointContainer; the
			// connection point is looked up on the first add.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
		}
	}
}
