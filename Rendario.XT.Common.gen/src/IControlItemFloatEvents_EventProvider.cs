/*
 * Bridges the events of a COM object to .NET delegates: each add_ method subscribes one handler,
 * and each remove_ method unsubscribes one. The constructor keeps the object's
 * IConnectionPointContainer. The first add looks up the event connection point through Init. Each
 * add then creates its own sink object, registers it with Advise and records the returned cookie
 * so that the matching remove, or Dispose, can Unadvise it later. When the last sink is removed,
 * or Dispose runs, the connection point is released and both it and the sink list are set to null,
 * so a later add runs Init again. All add, remove and Dispose calls lock on the instance, so they
 * never interleave on the shared list and connection point.
 */
namespace Rendario.XT.Common.gen {
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Runtime.InteropServices.ComTypes;

/// <summary>
///  Class to implement interface IControlItemFloatEvents_Event whose methods raise events
/// </summary>
	internal sealed partial class IControlItemFloatEvents_EventProvider : IControlItemFloatEvents_Event, IDisposable {
		/// <summary>
		///  ConnectionPointContainer object for the connectionpoint that interface IControlItemFloatEvents is on
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		///  ArrayList to hold active event sinks
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		///  ConnectionPoint object for the connectionpoint that interface IControlItemFloatEvents is on
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		///  Init method which gets a ConnectionPointContainer object from the object being connected to 
		/// then finds the right ConnectionPoint and stores it.
		/// </summary>
		private void Init() {
			// Init is reached only when m_ConnectionPoint is null, meaning no add has run yet or
			// the last sink was removed or disposed.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
			// The 16-byte array builds the identifier of the outgoing event interface, which
			// FindConnectionPoint uses to choose the connection point.
			Guid CLSID_IControlItemFloatEvents = new Guid(new byte[] { 45, 58, 59, 107, 184, 145, 165, 68, 191, 63, 26, 85, 35, 54, 77, 253 });
			// The lookup goes through the container kept by the constructor. If that object
			// throws, m_ConnectionPoint stays null and no list is created.
			m_ConnectionPointContainer.FindConnectionPoint(ref CLSID_IControlItemFloatEvents, out pConnPoint);
			m_ConnectionPoint = pConnPoint;
			// A fresh, empty list replaces any earlier one. This matches the null list that remove
			// and Dispose leave behind.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		///  Event hookup code for OnFinishedEventHandler OnFinished event 
		/// </summary>
		public void add_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler handler) {
			// Locking on the instance keeps lazy Init, Advise and the list update in one step
			// relative to the other add, remove and Dispose calls.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				// Every subscription gets its own sink, even though one sink type carries a slot
				// for every event. Adding two handlers therefore makes two sinks and two Advise
				// registrations.
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				// Advise returns the cookie that identifies this sink's registration. Unadvise
				// later needs exactly this value.
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				// Only the OnFinished slot is set. The other delegate slots stay null, so this
				// sink forwards only OnFinished and ignores the rest.
				oSink.m_OnFinishedDelegate = handler;
				// The list is the only record of live sinks, and remove and Dispose find cookies
				// through it.
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnFinishedEventHandler OnFinished event 
		/// </summary>
		public void remove_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler handler) {
			// The same lock as add, so removal never sees a half-built sink.
			lock (this) {
				// The list is null before the first add and after the last removal or Dispose. In
				// those states a remove is a no-op.
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					// The count is taken before any removal. The loop breaks right after RemoveAt,
					// so the shifted list is never indexed with the old count.
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Sinks built for other events have a null OnFinished slot and are
						// skipped. Delegate Equals compares target and method, so an equivalent
						// delegate instance also matches.
						if ((oSink.m_OnFinishedDelegate != null) && (oSink.m_OnFinishedDelegate.Equals(handler) == true)) {
							// The sink leaves the list before Unadvise. If Unadvise throws, the
							// list no longer holds the sink.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							// A count of 1 means this sink was the only one. For example, with two
							// subscriptions the first removal sees 2 and keeps the connection
							// point, and the second sees 1 and releases it.
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// A null list and connection point put the object back in its
								// pre-add state, so the next add calls Init.
								m_aEventSinkHelpers = null;
							}
							// Only the first matching sink is removed per call. A handler added
							// twice needs two removes.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnControllableChangedEventHandler OnControllableChanged event 
		/// </summary>
		public void add_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler handler) {
			// The same add pattern as OnFinished, but the sink fills only its
			// OnControllableChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				// This is the only slot set on the sink, so its registration raises nothing but
				// OnControllableChanged.
				oSink.m_OnControllableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnControllableChangedEventHandler OnControllableChanged event 
		/// </summary>
		public void remove_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler handler) {
			// The same remove pattern as OnFinished, keyed on the OnControllableChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						// A sink made by add_OnFinished has a null slot here, so an OnFinished
						// handler is never removed by this method, even when the same delegate
						// type would fit.
						if ((oSink.m_OnControllableChangedDelegate != null) && (oSink.m_OnControllableChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							// The release depends on the total sink count across all events, not
							// just this one. If an OnFinished sink remains, nCount is 2 and the
							// connection point stays.
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnAbortableChangedEventHandler OnAbortableChanged event 
		/// </summary>
		public void add_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler handler) {
			// The same add pattern, filling only the OnAbortableChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m_OnAbortableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnAbortableChangedEventHandler OnAbortableChanged event 
		/// </summary>
		public void remove_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler handler) {
			// The same remove pattern, keyed on the OnAbortableChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnAbortableChangedDelegate != null) && (oSink.m_OnAbortableChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							// The release happens only when this sink was the last of any kind.
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnValueChangedEventHandler OnValueChanged event 
		/// </summary>
		public void add_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler handler) {
			// The same add pattern, filling only the OnValueChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				// Each call performs its own Advise, so three value handlers mean three
				// registrations and three cookies.
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m_OnValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnValueChangedEventHandler OnValueChanged event 
		/// </summary>
		public void remove_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler handler) {
			// The same remove pattern, keyed on the OnValueChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matching stops at the first equal delegate in list order, so the oldest
						// registration of that handler is removed first.
						if ((oSink.m_OnValueChangedDelegate != null) && (oSink.m_OnValueChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnTargetValueChangedEventHandler OnTargetValueChanged event 
		/// </summary>
		public void add_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler handler) {
			// The same add pattern, filling only the OnTargetValueChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m_OnTargetValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnTargetValueChangedEventHandler OnTargetValueChanged event 
		/// </summary>
		public void remove_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler handler) {
			// The same remove pattern, keyed on the OnTargetValueChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnTargetValueChangedDelegate != null) && (oSink.m_OnTargetValueChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnMeasuredValueChangedEventHandler OnMeasuredValueChanged event 
		/// </summary>
		public void add_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler handler) {
			// The same add pattern, filling only the OnMeasuredValueChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m_OnMeasuredValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnMeasuredValueChangedEventHandler OnMeasuredValueChanged event 
		/// </summary>
		public void remove_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler handler) {
			// The same remove pattern, keyed on the OnMeasuredValueChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnMeasuredValueChangedDelegate != null) && (oSink.m_OnMeasuredValueChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							// The connection point is released here only if no sink for any event
							// remains.
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnLogicalLimitsChangedEventHandler OnLogicalLimitsChanged event 
		/// </summary>
		public void add_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler handler) {
			// The same add pattern, filling only the OnLogicalLimitsChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m_OnLogicalLimitsChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnLogicalLimitsChangedEventHandler OnLogicalLimitsChanged event 
		/// </summary>
		public void remove_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler handler) {
			// The same remove pattern, keyed on the OnLogicalLimitsChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnLogicalLimitsChangedDelegate != null) && (oSink.m_OnLogicalLimitsChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for _OnHysteresisChangedEventHandler _OnHysteresisChanged event 
		/// </summary>
		public void add__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler handler) {
			// The same add pattern, filling only the _OnHysteresisChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m__OnHysteresisChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for _OnHysteresisChangedEventHandler _OnHysteresisChanged event 
		/// </summary>
		public void remove__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler handler) {
			// The same remove pattern, keyed on the _OnHysteresisChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m__OnHysteresisChangedDelegate != null) && (oSink.m__OnHysteresisChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for OnErrorEventHandler OnError event 
		/// </summary>
		public void add_OnError(IControlItemFloatEvents_OnErrorEventHandler handler) {
			// The same add pattern, filling only the OnError slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for OnErrorEventHandler OnError event 
		/// </summary>
		public void remove_OnError(IControlItemFloatEvents_OnErrorEventHandler handler) {
			// The same remove pattern, keyed on the OnError slot. An unknown handler leaves
			// everything unchanged.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnErrorDelegate != null) && (oSink.m_OnErrorDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for _OnSynchronizedChangedEventHandler _OnSynchronizedChanged event 
		/// </summary>
		public void add__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler handler) {
			// The same add pattern, filling only the _OnSynchronizedChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m__OnSynchronizedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for _OnSynchronizedChangedEventHandler _OnSynchronizedChanged event 
		/// </summary>
		public void remove__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler handler) {
			// The same remove pattern, keyed on the _OnSynchronizedChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m__OnSynchronizedChangedDelegate != null) && (oSink.m__OnSynchronizedChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		///  Event hookup code for _OnSensitivityChangedEventHandler _OnSensitivityChanged event 
		/// </summary>
		public void add__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler handler) {
			// The same add pattern, filling only the _OnSensitivityChanged slot.
			lock (this) {
				if (m_ConnectionPoint == null) {
					this.Init();
				}
				IControlItemFloatEvents_SinkHelper oSink = new IControlItemFloatEvents_SinkHelper();
				Int32 dwCookie = 0;
				m_ConnectionPoint.Advise(oSink, out dwCookie);
				oSink.m_dwCookie = dwCookie;
				oSink.m__OnSensitivityChangedDelegate = handler;
				m_aEventSinkHelpers.Add(oSink);
			}
		}

		/// <summary>
		///  Event hookup code for _OnSensitivityChangedEventHandler _OnSensitivityChanged event 
		/// </summary>
		public void remove__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler handler) {
			// The same remove pattern, keyed on the _OnSensitivityChanged slot.
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					IControlItemFloatEvents_SinkHelper oSink;
					Int32 nCount = m_aEventSinkHelpers.Count;
					Int32 i;
					for (i = 0; i < nCount; i++) {
						oSink = (IControlItemFloatEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m__OnSensitivityChangedDelegate != null) && (oSink.m__OnSensitivityChangedDelegate.Equals(handler) == true)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							// This is the same last-sink release as every other remove, so the
							// cleanup is shared across all events.
							if (nCount == 1) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The constructor only stores the container. No connection point is looked up until the
		/// first add.
		/// </summary>
		public IControlItemFloatEvents_EventProvider(Object container)
			: base() {
			// The cast throws InvalidCastException at construction if container does not expose
			// IConnectionPointContainer.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Dispose unsubscribes every remaining sink and releases the connection point. The
		/// container is kept, so a later add would run Init again.
		/// </summary>
		public void Dispose() {
			lock (this) {
				// A null connection point means nothing is subscribed, either because nothing was
				// added, the last handler was removed, or Dispose already ran. A second Dispose
				// therefore does nothing inside the lock.
				if (m_ConnectionPoint != null) {
					// Every sink in the list is unadvised by its own cookie, whichever event it
					// carries.
					foreach (IControlItemFloatEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// The connection point is released only after all sinks are unadvised, because
					// Unadvise is called through it.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// This runs outside the lock and on every Dispose call, including one that found
			// nothing to release.
			System.GC.SuppressFinalize(this);
		}
	}
}
