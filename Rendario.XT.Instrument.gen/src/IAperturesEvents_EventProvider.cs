/*
 * Bridges the COM OnAperturesListChanged callback to a .NET event. The provider casts the source
 * object to IConnectionPointContainer and waits for the first handler before it looks up the
 * connection point in Init. Each added handler gets its own sink helper, which is registered with
 * Advise and then receives the COM calls and invokes the stored delegate. Removing a handler calls
 * Unadvise on its helper. Removing the last handler, or calling Dispose, releases the connection
 * point, so a later add starts over from Init.
 */
namespace Rendario.XT.Instrument.gen {
	using System;


	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IAperturesEvents_SinkHelper : Rendario.XT.Instrument.gen.IAperturesEvents {
		
		/// <summary>
		/// Holds the single handler for this subscription; the provider sets it after Advise
		/// returns and compares it with Equals when a handler is removed.
		/// </summary>
		public Rendario.XT.Instrument.gen.IAperturesEvents_OnAperturesListChangedEventHandler m_OnAperturesListChangedDelegate;
		
		/// <summary>
		/// Invoked by the COM source through the connection point; if no delegate is stored yet,
		/// the call is silently dropped.
		/// </summary>
		public void OnAperturesListChanged() {
			if ((this.m_OnAperturesListChangedDelegate != null)) {
				this.m_OnAperturesListChangedDelegate();
				return;
			}
		}
		
		/// <summary>
		/// Cookie from Advise, kept so that Unadvise can detach exactly this helper.
		/// </summary>
		public int m_dwCookie;
		internal IAperturesEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnAperturesListChangedDelegate = null;
		}
	}
	
	
	internal sealed partial class IAperturesEvents_EventProvider : IAperturesEvents_Event, System.IDisposable {
		
		/// <summary>
		/// Holds one helper per added handler, in the order they were added; it is null before Init
		/// and again after the last removal or Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		// Private Functions
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// Builds the outgoing interface ID from 16 bytes with the Guid(byte[]) constructor;
			// FindConnectionPoint fails if the container does not expose that interface.
			System.Guid tempGuid = new System.Guid(new byte[] {
						12,
						57,
						79,
						196,
						95,
						197,
						0,
						79,
						172,
						25,
						235,
						252,
						181,
						102,
						23,
						224});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
			this.m_ConnectionPoint = tempConnectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// Event Functions for Event IAperturesEvents
		/// <summary>
		/// OnAperturesListChanged
		/// 
		/// </summary>
		public event Rendario.XT.Instrument.gen.IAperturesEvents_OnAperturesListChangedEventHandler OnAperturesListChanged {
			add {
				// Locking the provider serializes add, remove and Dispose, which all read and
				// replace the same three fields.
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					Rendario.XT.Instrument.gen.IAperturesEvents_SinkHelper tempSinkHelper = new Rendario.XT.Instrument.gen.IAperturesEvents_SinkHelper();
					int tempCookie = 0;
					// Advise runs before the helper is stored, so if it throws, the list is left
					// unchanged.
					this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
					tempSinkHelper.m_dwCookie = tempCookie;
					tempSinkHelper.m_OnAperturesListChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tempSinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int tempLength = this.m_aEventSinkHelpers.Count;
						int tempLoopVar = 0;
						// Count is read once before the loop, but the loop breaks right after any
						// removal, so the shifted indices are never read.
						for (; (tempLoopVar < tempLength); tempLoopVar = (tempLoopVar + 1)) {
							Rendario.XT.Instrument.gen.IAperturesEvents_SinkHelper tempSink = ((Rendario.XT.Instrument.gen.IAperturesEvents_SinkHelper)(this.m_aEventSinkHelpers[tempLoopVar]));
							if ((((tempSink.m_OnAperturesListChangedDelegate != null) 
										&& tempSink.m_OnAperturesListChangedDelegate.Equals(value)) == true)) {
								this.m_aEventSinkHelpers.RemoveAt(tempLoopVar);
								this.m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
								// Example: with two helpers, removing one keeps the connection;
								// removing the remaining one sees a count of 1 and falls through
								// to release it.
								if ((tempLength > 1)) {
									break;
								}
								// Nulling both fields makes the next add call Init again to look
								// up a new connection point.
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
				// A null connection point means there is nothing to detach, so a second Dispose is
				// a no-op.
				if (m_ConnectionPoint != null) {
					foreach (IAperturesEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
		// Constructor
		public IAperturesEvents_EventProvider(object objectWithConnectionPoints) {
			// Throws InvalidCastException if the object lacks IConnectionPointContainer; no COM
			// call happens here.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
		}
	}
}
