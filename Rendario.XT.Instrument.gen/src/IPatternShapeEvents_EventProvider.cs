/*
 * Delivers the COM OnError callback, with its integer code, to .NET subscribers. The first handler
 * added triggers Init, which looks up the connection point and creates the list of helpers. Each
 * handler is wrapped in a sink helper that is advised to the source and forwards OnError calls to
 * it. Remove and Dispose unadvise helpers, and the connection point is released once no helper is
 * left.
 */
namespace Rendario.XT.Instrument.gen {
	using System;


	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPatternShapeEvents_SinkHelper : Rendario.XT.Instrument.gen.IPatternShapeEvents {
		
		/// <summary>
		/// The one handler this helper serves; removal uses it as the matching key.
		/// </summary>
		public Rendario.XT.Instrument.gen.IPatternShapeEvents_OnErrorEventHandler m_OnErrorDelegate;
		
		/// <summary>
		/// Hands the error code to the handler unchanged; with no handler set, the call is ignored.
		/// </summary>
		public void OnError(int Error) {
			if ((this.m_OnErrorDelegate != null)) {
				this.m_OnErrorDelegate(Error);
				return;
			}
		}
		
		/// <summary>
		/// Holds the Advise cookie, which remove and Dispose both pass to Unadvise.
		/// </summary>
		public int m_dwCookie;
		internal IPatternShapeEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnErrorDelegate = null;
		}
	}
	
	
	internal sealed partial class IPatternShapeEvents_EventProvider : IPatternShapeEvents_Event, System.IDisposable {
		
		/// <summary>
		/// Holds the advised helpers in order; it is null whenever no connection point is held.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		// Private Functions
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// Builds the interface ID from 16 bytes; FindConnectionPoint looks up the source's
			// connection point with it.
			System.Guid tempGuid = new System.Guid(new byte[] {
						215,
						127,
						171,
						161,
						151,
						83,
						66,
						67,
						162,
						175,
						15,
						248,
						87,
						167,
						101,
						52});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
			this.m_ConnectionPoint = tempConnectionPoint;
			// Starts with an empty list, and helpers are appended as handlers are added.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// Event Functions for Event IPatternShapeEvents
		/// <summary>
		/// OnError
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IPatternShapeEvents_OnErrorEventHandler OnError {
			add {
				// This is the same lock used by remove and Dispose, so the list is never changed
				// by two calls at once.
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IPatternShapeEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IPatternShapeEvents_SinkHelper();
					int tempCookie = 0;
					// The helper is advised first and stored afterwards, so a failed Advise leaves
					// no stale entry.
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					tempSinkHelper.m_OnErrorDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						// Searches for the first helper whose handler equals the given one; if
						// none matches, nothing changes.
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IPatternShapeEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IPatternShapeEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							if ((((tempSink.m_OnErrorDelegate != null) 
										&& tempSink.m_OnErrorDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// A count above 1 means other helpers are still advised, so the
								// connection is kept.
								if ((tempLength > 1)) {
									break;
								}
								// This was the last helper: the connection point is released, and
								// the next add will look it up again.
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
				// Skips the work when no connection point is held, for example before any add or
				// after the last remove.
				if (m_ConnectionPoint != null) {
					foreach (IPatternShapeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
		// Constructor
		public IPatternShapeEvents_EventProvider(object objectWithConnectionPoints) {
			// Only the cast happens here; Init runs later, under the lock, on the first add.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
		}
	}
}
