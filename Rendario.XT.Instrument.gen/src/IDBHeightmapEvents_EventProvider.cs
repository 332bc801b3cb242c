/*
 * Turns the COM OnDataChanged notification into a .NET event with the same connection-point
 * pattern. The first handler added makes Init find the connection point and create the helper
 * list. Every handler is wrapped in its own sink helper and registered with Advise, and the helper
 * forwards each COM call to that handler. Removing handlers and Dispose undo this by calling
 * Unadvise and, once no helpers remain, releasing the connection point.
 */
namespace Rendario.XT.Instrument.gen {
	using System;


	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IDBHeightmapEvents_SinkHelper : Rendario.XT.Instrument.gen.IDBHeightmapEvents {
		
		/// <summary>
		/// Holds the one handler owned by this helper; it stays null until the add accessor assigns
		/// it.
		/// </summary>
		public Rendario.XT.Instrument.gen.IDBHeightmapEvents_OnDataChangedEventHandler m_OnDataChangedDelegate;
		
		/// <summary>
		/// Forwards the COM callback to the stored handler and does nothing when the handler is
		/// null.
		/// </summary>
		public void OnDataChanged() {
			if ((this.m_OnDataChangedDelegate != null)) {
				this.m_OnDataChangedDelegate();
				return;
			}
		}
		
		/// <summary>
		/// Registration cookie that Unadvise needs later; it is zero until Advise returns.
		/// </summary>
		public int m_dwCookie;
		internal IDBHeightmapEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnDataChangedDelegate = null;
		}
	}
	
	
	internal sealed partial class IDBHeightmapEvents_EventProvider : IDBHeightmapEvents_Event, System.IDisposable {
		
		/// <summary>
		/// Lists the advised helpers; the list exists only while a connection point is held.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		// Private Functions
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// Builds the ID of the event interface from its 16 bytes, which is the key that
			// FindConnectionPoint looks up.
			System.Guid tempGuid = new System.Guid(new byte[] {
						143,
						28,
						144,
						198,
						72,
						47,
						128,
						71,
						172,
						24,
						35,
						221,
						229,
						199,
						154,
						212});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
			this.m_ConnectionPoint = tempConnectionPoint;
			// Creates a new list on every Init, so helpers from an earlier connection are never
			// reused.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// Event Functions for Event IDBHeightmapEvents
		/// <summary>
		/// OnDataChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IDBHeightmapEvents_OnDataChangedEventHandler OnDataChanged {
			add {
				// All accessors and Dispose lock on this object, so concurrent add and remove
				// calls cannot interleave their changes to the list.
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IDBHeightmapEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IDBHeightmapEvents_SinkHelper();
					int tempCookie = 0;
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					// The delegate is assigned only after Advise succeeds; a COM call that arrives
					// in between finds null and is ignored.
					tempSinkHelper.m_OnDataChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						// Walks the list in order and removes only the first helper whose handler
						// equals the one given; duplicate adds need one remove each.
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IDBHeightmapEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IDBHeightmapEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							if ((((tempSink.m_OnDataChangedDelegate != null) 
										&& tempSink.m_OnDataChangedDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// If other helpers remain, the method stops here and the
								// connection point stays advised for them.
								if ((tempLength > 1)) {
									break;
								}
								// This is the sole-helper case: the COM reference is released and
								// both fields are cleared, so the next add starts again with Init.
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
				// Skips all work when nothing was ever added or everything was removed.
				if (m_ConnectionPoint != null) {
					foreach (IDBHeightmapEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
		// Constructor
		public IDBHeightmapEvents_EventProvider(object objectWithConnectionPoints) {
			// Only stores the container; the connection point is looked up lazily on the first
			// add.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
		}
	}
}
