/*
 * Exposes the four callbacks of one COM event interface as four .NET events, all of which share a
 * single connection point and a single helper list. The provider holds the source as
 * IConnectionPointContainer, and the first add to any of the events runs Init to find the
 * connection point. Each add creates a separate sink helper, advises it, and sets only the
 * delegate field for its own event, so the helper ignores the other three callbacks. Each remove
 * searches the shared list for a helper whose matching field equals the handler, then unadvises
 * it. When the only helper in the list is removed, or on Dispose, the connection point is
 * released.
 */
namespace Rendario.XT.Instrument.gen {
	using System;


	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IIRDetectorEvents_SinkHelper : Rendario.XT.Instrument.gen.IIRDetectorEvents {
		
		/// <summary>
		/// Only the field for the event a helper was created for is ever set; the other three stay
		/// null.
		/// </summary>
		public Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastEnableChangedEventHandler m_OnIRDetectorAutoContrastEnableChangedDelegate;
		
		public Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastContinuousChangedEventHandler m_OnIRDetectorAutoContrastContinuousChangedDelegate;
		
		public Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionStateChangedEventHandler m_OnBackgroundCorrectionStateChangedDelegate;
		
		public Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionChangedEventHandler m_OnBackgroundCorrectionChangedDelegate;
		
		/// <summary>
		/// Forwards the bool to the handler; a helper created for another event has this field null
		/// and ignores the call.
		/// </summary>
		public void OnIRDetectorAutoContrastEnableChanged(bool a) {
			if ((this.m_OnIRDetectorAutoContrastEnableChangedDelegate != null)) {
				this.m_OnIRDetectorAutoContrastEnableChangedDelegate(a);
				return;
			}
		}
		
		/// <summary>
		/// Works the same way as the other callbacks: it forwards the flag if this helper was
		/// advised for this event.
		/// </summary>
		public void OnIRDetectorAutoContrastContinuousChanged(bool a) {
			if ((this.m_OnIRDetectorAutoContrastContinuousChangedDelegate != null)) {
				this.m_OnIRDetectorAutoContrastContinuousChangedDelegate(a);
				return;
			}
		}
		
		/// <summary>
		/// Passes the bool straight to the handler when one is stored.
		/// </summary>
		public void OnBackgroundCorrectionStateChanged(bool a) {
			if ((this.m_OnBackgroundCorrectionStateChangedDelegate != null)) {
				this.m_OnBackgroundCorrectionStateChangedDelegate(a);
				return;
			}
		}
		
		/// <summary>
		/// Takes no arguments; it simply invokes the handler if this helper owns one.
		/// </summary>
		public void OnBackgroundCorrectionChanged() {
			if ((this.m_OnBackgroundCorrectionChangedDelegate != null)) {
				this.m_OnBackgroundCorrectionChangedDelegate();
				return;
			}
		}
		
		/// <summary>
		/// Cookie identifying this helper's advise, used by both remove and Dispose.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// All four delegates start as null, so a helper that is advised before its field is set
		/// forwards nothing.
		/// </summary>
		internal IIRDetectorEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnIRDetectorAutoContrastEnableChangedDelegate = null;
			this.m_OnIRDetectorAutoContrastContinuousChangedDelegate = null;
			this.m_OnBackgroundCorrectionStateChangedDelegate = null;
			this.m_OnBackgroundCorrectionChangedDelegate = null;
		}
	}
	
	
	internal sealed partial class IIRDetectorEvents_EventProvider : IIRDetectorEvents_Event, System.IDisposable {
		
		/// <summary>
		/// Holds the helpers for all four events together, so its count includes subscriptions to
		/// every event.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Shared by all four events; it is null until the first add and after the last removal or
		/// Dispose.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Set once in the constructor and never cleared, so Init can run again after a release.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		// Private Functions
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// Builds the source interface ID from 16 bytes; the same ID serves all four events
			// because they share one interface.
			System.Guid tempGuid = new System.Guid(new byte[] {
						11,
						23,
						137,
						154,
						57,
						134,
						175,
						69,
						175,
						2,
						167,
						214,
						8,
						80,
						62,
						222});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
			this.m_ConnectionPoint = tempConnectionPoint;
			// Init replaces the list, so it must run only while the connection point is null,
			// which the add guards check.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// Event Functions for Event IIRDetectorEvents
		/// <summary>
		/// OnIRDetectorAutoContrastEnableChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastEnableChangedEventHandler OnIRDetectorAutoContrastEnableChanged {
			add {
				// The lock on this instance makes the null check, Init and Advise atomic with
				// respect to the other accessors and Dispose.
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper();
					int tempCookie = 0;
					// Gives the new helper to the COM source; if Advise throws, the helper is
					// neither stored nor tracked.
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// Sets only this event's field, which lets remove tell the helpers of the four
					// events apart.
					tempSinkHelper.m_OnIRDetectorAutoContrastEnableChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						// Helpers belonging to other events fail the null test, so they are
						// skipped even though they share the list.
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							if ((((tempSink.m_OnIRDetectorAutoContrastEnableChangedDelegate != null) 
										&& tempSink.m_OnIRDetectorAutoContrastEnableChangedDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// Example: the list holds one helper for this event and one for
								// BackgroundCorrectionChanged, so the count is 2; after removal
								// the loop breaks and the connection stays for the other helper.
								if ((tempLength > 1)) {
									break;
								}
								// Reached only when the removed helper was the sole entry; the
								// release applies to the shared connection point of all four
								// events.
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
		/// OnIRDetectorAutoContrastContinuousChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastContinuousChangedEventHandler OnIRDetectorAutoContrastContinuousChanged {
			add {
				lock (this) {
					// If no connection exists yet, whether none was ever made or the last one was
					// released, this add rebuilds it.
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper();
					int tempCookie = 0;
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// Example: adding the same handler twice creates two helpers with two cookies,
					// and each remove detaches only one of them.
					tempSinkHelper.m_OnIRDetectorAutoContrastContinuousChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							// Compares with delegate Equals, so a handler made from the same
							// method and target matches even if it is a different delegate
							// instance.
							if ((((tempSink.m_OnIRDetectorAutoContrastContinuousChangedDelegate != null) 
										&& tempSink.m_OnIRDetectorAutoContrastContinuousChangedDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// Other subscriptions remain, so the connection point is kept and
								// the method stops after the single removal.
								if ((tempLength > 1)) {
									break;
								}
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
		/// OnBackgroundCorrectionStateChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionStateChangedEventHandler OnBackgroundCorrectionStateChanged {
			// The first add to any of the four events is enough to create the shared connection
			// point.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper();
					int tempCookie = 0;
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// The cookie is stored before the delegate, and both are set before the helper
					// joins the list.
					tempSinkHelper.m_OnBackgroundCorrectionStateChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							// Matches on this event's field only; a handler added to a different
							// event is never removed through here.
							if ((((tempSink.m_OnBackgroundCorrectionStateChangedDelegate != null) 
										&& tempSink.m_OnBackgroundCorrectionStateChangedDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// With a count of exactly 1, execution continues and the shared
								// COM reference is released.
								if ((tempLength > 1)) {
									break;
								}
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
		/// OnBackgroundCorrectionChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionChangedEventHandler OnBackgroundCorrectionChanged {
			// Follows the same lazy initialization as the other three add accessors.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper();
					int tempCookie = 0;
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// Stores the parameterless handler on the new helper, which makes this the
					// only callback it will forward.
					tempSinkHelper.m_OnBackgroundCorrectionChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IIRDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							// Uses the count read before the loop; the break after removal keeps
							// the loop from reading past the end.
							if ((((tempSink.m_OnBackgroundCorrectionChangedDelegate != null) 
										&& tempSink.m_OnBackgroundCorrectionChangedDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// Stops once one matching helper is removed, while other helpers
								// remain.
								if ((tempLength > 1)) {
									break;
								}
								// Clearing the list along with the connection point makes later
								// removes find null and do nothing.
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
				// A null connection point means there are no advised helpers, so repeated calls to
				// Dispose are harmless.
				if (m_ConnectionPoint != null) {
					// Unadvises every helper of all four events before releasing the connection
					// point they share.
					foreach (IIRDetectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs even when nothing needed releasing.
			System.GC.SuppressFinalize(this);
		}
		// Constructor
		public IIRDetectorEvents_EventProvider(object objectWithConnectionPoints) {
			// Fails with InvalidCastException if the object is not a connection-point container;
			// no lookup happens yet.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
		}
	}
}
