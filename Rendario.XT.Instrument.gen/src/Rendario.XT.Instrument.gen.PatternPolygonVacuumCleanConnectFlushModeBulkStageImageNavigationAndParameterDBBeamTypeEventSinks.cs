/*
 * Bridges COM connection-point events from an instrument server to .NET delegates. An event
 * provider wraps the server's IConnectionPointContainer, and the first add_ call runs Init, which
 * looks up the connection point for one events interface IID and starts a helper list. Every add_
 * creates a sink helper carrying one delegate, advises it and keeps the returned cookie. The
 * matching remove_ unadvises the first helper holding an equal delegate and, if that was the last
 * one, releases the connection point so a later add_ starts over. Sink helpers forward server
 * calls to their delegate and skip null ones; providers guard their state with lock(this).
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    internal sealed partial class IPatternPolygonEvents_EventProvider : IPatternPolygonEvents_Event, System.IDisposable {
        // Reference to the server's connection point container.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // Dynamic array of event sink helper objects.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        // Reference to the server's connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // Helper function that retrieves the server's IConnectionPoint.
        private void Init()
		{
			// FindConnectionPoint fills this through its out parameter. A failing HRESULT surfaces
			// as an exception, so Init stops before either field is assigned and both stay null.
			IConnectionPoint ConnectionPoint = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes. This value must equal the IID
            // of the events interface the server exposes, or no connection point is found.
            Guid IID_IPatternPolygonEvents = new Guid(new byte[] { 39, 233, 89, 103, 245, 64, 57, 67, 152, 113, 86, 252, 188, 230, 58, 144 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_IPatternPolygonEvents, out ConnectionPoint);
            // The connection point and the helper list are set together here and cleared together
            // in remove_ and Dispose. add_ tests one of them and remove_ the other, and both rely
            // on that pairing.
            m_ConnectionPoint = ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// IPatternPolygonEvents Members
		
		public void add_OnError(IPatternPolygonEvents_OnErrorEventHandler handler) {
            // Locking on the provider serializes subscription changes with each other and with
            // Dispose, so the list and the connection point are never seen half-updated.
            lock (this) {
                // The connection point is null before the first subscription and again after the
                // last helper is removed or Dispose has run. In each case Init runs again and
                // creates a fresh list.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // Each subscription gets its own helper, even for a handler that is already
                // subscribed. Adding the same delegate twice therefore advises two sinks, and the
                // server calls it twice per event.
                IPatternPolygonEvents_SinkHelper helper= new IPatternPolygonEvents_SinkHelper();
                int cookie = 0;
                // The helper itself is the sink the server calls into. The cookie identifies this
                // one advise and is the only way to unadvise it later. If Advise throws, the
                // helper is never stored.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnErrorDelegate = handler;
                // Keeping the helper in the list is what lets remove_ and Dispose find its cookie
                // again.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnError(IPatternPolygonEvents_OnErrorEventHandler handler) {
            lock (this) {
                // A null list means nothing is subscribed, or the provider was torn down, so
                // removing is a no-op. A handler that matches no helper is also ignored.
                if (m_aEventSinkHelpers != null) {
                    // The count is read before RemoveAt, so a value of 1 means the matched helper
                    // was the only one. For example, with one helper, i=0 matches, it is removed,
                    // and the connection point is released. The stale count is harmless because
                    // the loop breaks right after the removal.
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IPatternPolygonEvents_SinkHelper helper= ((IPatternPolygonEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only this event's delegate field is compared. Helpers made for other
                        // events leave it null and are skipped. Delegate.Equals matches on target
                        // and method, so an equivalent new delegate instance still finds the
                        // helper.
                        if ((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                // This drops the runtime callable wrapper's reference to the
                                // server's connection point. Nulling both fields makes the next
                                // add_ call Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a handler added twice needs two
                            // removals. Stopping here also avoids indexing a list that has just
                            // shrunk.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This follows the same advise-per-subscription pattern as add_OnError, but stores the
        /// delegate in the state-changed field instead.
        /// </summary>
        public void add_OnStateChanged(IPatternPolygonEvents_OnStateChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IPatternPolygonEvents_SinkHelper helper= new IPatternPolygonEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// The search matches only helpers whose state-changed delegate is set. Error helpers on
        /// the same connection point are left advised.
        /// </summary>
        public void remove_OnStateChanged(IPatternPolygonEvents_OnStateChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IPatternPolygonEvents_SinkHelper helper= ((IPatternPolygonEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnStateChangedDelegate != null) && helper.m_OnStateChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                // This branch runs only when the removed helper was the last one
                                // of any event type, since both events share one list and one
                                // connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// Nothing is advised until the first add_.
        /// </summary>
        public IPatternPolygonEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
			// Holding the same lock as add_ and remove_ keeps a subscription from slipping in
			// while the sinks are being unadvised.
			lock (this) {
				// A null connection point means nothing is advised, so Dispose does nothing but
				// suppress finalization. Calling it twice is harmless for the same reason.
				if (m_ConnectionPoint != null) {
					// Each remaining helper is unadvised with its own cookie before the connection
					// point is released.
					foreach (IPatternPolygonEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
            // This runs outside the lock and whether or not anything was connected.
            System.GC.SuppressFinalize(this);
		}
    }
    /// <summary>
    /// ClassInterfaceType.None stops a class interface being generated, so COM reaches this object
    /// only through the events interface it implements. FHidden marks it hidden in the type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumCleanConnectFlushModeEvents_SinkHelper : IVacuumCleanConnectFlushModeEvents {
        /// <summary>
        /// There is one delegate slot per event. The provider fills exactly one slot per helper, so
        /// the rest stay null.
        /// </summary>
        public IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// This is the cookie returned by Advise. Unadvise needs it to detach this particular sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The server calls this through the connection point, and it forwards the new state
        /// unchanged.
        /// </summary>
        public void OnValueChanged(enVacuumCleanConnectFlushMode State)
		{
            // This check drops calls meant for other events on helpers subscribed elsewhere. It
            // also covers the gap between Advise and the delegate being stored.
            if (m_OnValueChangedDelegate != null) {
                m_OnValueChangedDelegate(State);
			}
		}
        
        /// <summary>
        /// This forwards the target state only when this helper was created by
        /// add_OnTargetValueChanged.
        /// </summary>
        public void OnTargetValueChanged(enVacuumCleanConnectFlushMode State)
		{
            if (m_OnTargetValueChangedDelegate != null) {
                m_OnTargetValueChangedDelegate(State);
			}
		}
        
        /// <summary>
        /// Without arguments, this just signals completion to the stored handler.
        /// </summary>
        public void OnFinished()
		{
            if (m_OnFinishedDelegate != null) {
                m_OnFinishedDelegate();
			}
		}
        
        /// <summary>
        /// The bool from the server is passed straight to the handler.
        /// </summary>
        public void OnControllableChanged(bool Value)
		{
            if (m_OnControllableChangedDelegate != null) {
                m_OnControllableChangedDelegate(Value);
			}
		}
        
        /// <summary>
        /// The delegate is null unless this helper came from add_OnAbortableChanged, and then the
        /// call is ignored.
        /// </summary>
        public void OnAbortableChanged(bool Value)
		{
            if (m_OnAbortableChangedDelegate != null) {
                m_OnAbortableChangedDelegate(Value);
			}
		}
        
        /// <summary>
        /// Allowed and disallowed changes arrive as separate calls, each with its own delegate
        /// slot.
        /// </summary>
        public void OnStateAllowedChanged(enVacuumCleanConnectFlushMode State)
		{
            if (m_OnStateAllowedChangedDelegate != null) {
                m_OnStateAllowedChangedDelegate(State);
			}
		}
        
        /// <summary>
        /// The state is passed through unchanged for the disallowed-state handler.
        /// </summary>
        public void OnStateDisallowedChanged(enVacuumCleanConnectFlushMode State)
		{
            if (m_OnStateDisallowedChangedDelegate != null) {
                m_OnStateDisallowedChangedDelegate(State);
			}
		}
        
        /// <summary>
        /// The server's int error value is forwarded as is.
        /// </summary>
        public void OnError(int Error)
		{
            if (m_OnErrorDelegate != null) {
                m_OnErrorDelegate(Error);
			}
		}
        
        /// <summary>
        /// This is forwarded like the other calls, and the leading underscore is kept in the method
        /// and field names.
        /// </summary>
        public void _OnSynchronizedChanged(int Value)
		{
            if (m__OnSynchronizedChangedDelegate != null) {
                m__OnSynchronizedChangedDelegate(Value);
			}
		}
		
		/// <summary>
		/// Being internal, this helper is created only inside the assembly by its provider. It
		/// starts with cookie 0 and no delegates until add_ fills them in.
		/// </summary>
		internal IVacuumCleanConnectFlushModeEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = null;
            m_OnTargetValueChangedDelegate = null;
            m_OnFinishedDelegate = null;
            m_OnControllableChangedDelegate = null;
            m_OnAbortableChangedDelegate = null;
            m_OnStateAllowedChangedDelegate = null;
            m_OnStateDisallowedChangedDelegate = null;
            m_OnErrorDelegate = null;
            m__OnSynchronizedChangedDelegate = null;
		}
    }
    internal sealed partial class IVacuumCleanConnectFlushModeEvents_EventProvider : IVacuumCleanConnectFlushModeEvents_Event, System.IDisposable {
        // Reference to the server's connection point container.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // Dynamic array of event sink helper objects.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        // Reference to the server's connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // Helper function that retrieves the server's IConnectionPoint.
        private void Init()
		{
			IConnectionPoint ConnectionPoint = null;
            // The 16 bytes form this events interface's IID and must match what the server's
            // container exposes.
            Guid IID_IVacuumCleanConnectFlushModeEvents = new Guid(new byte[] { 138, 13, 255, 17, 249, 170, 162, 68, 150, 245, 227, 48, 218, 84, 51, 143 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_IVacuumCleanConnectFlushModeEvents, out ConnectionPoint);
            m_ConnectionPoint = ConnectionPoint;
            // A new list is created on each Init, so helpers from before a full teardown are not
            // carried over.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		// IVacuumCleanConnectFlushModeEvents Members
		
		public void add_OnValueChanged(IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler handler) {
            // One lock on the provider covers all nine events, because they share one helper list
            // and one connection point.
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the delegate is stored, so an event fired in between reaches
                // a null slot and is skipped by the helper.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnValueChanged(IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    // Because all events share this list, a count of 1 means no subscriptions of
                    // any kind remain after this removal.
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers for the other eight events have this field null, so they never
                        // match here.
                        if ((helper.m_OnValueChangedDelegate != null) && helper.m_OnValueChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                // Releasing here is safe for other events only because the count
                                // shows none remain advised.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// This advises a separate sink for the target-value event, even if a value-changed handler
        /// is already advised.
        /// </summary>
        public void add_OnTargetValueChanged(IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removing a target-value handler leaves value-changed helpers and their cookies
        /// untouched.
        /// </summary>
        public void remove_OnTargetValueChanged(IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The handler is compared with its stored delegate, so passing the same
                        // delegate that was added is enough to find it.
                        if ((helper.m_OnTargetValueChangedDelegate != null) && helper.m_OnTargetValueChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// A new helper is advised whose only set slot is the finished delegate.
        /// </summary>
        public void add_OnFinished(IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// The lookup matches only on the finished delegate field.
        /// </summary>
        public void remove_OnFinished(IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnFinishedDelegate != null) && helper.m_OnFinishedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// The controllable-changed handler gets its own advise and cookie.
        /// </summary>
        public void add_OnControllableChanged(IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// This follows the same single-match removal as above: only the first equal
        /// controllable-changed handler is dropped.
        /// </summary>
        public void remove_OnControllableChanged(IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnControllableChangedDelegate != null) && helper.m_OnControllableChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// The abortable-changed handler is advised on the same connection point as the other
        /// events.
        /// </summary>
        public void add_OnAbortableChanged(IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// A helper left without a match keeps its advise until Dispose.
        /// </summary>
        public void remove_OnAbortableChanged(IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnAbortableChangedDelegate != null) && helper.m_OnAbortableChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// A separate helper is advised for the allowed-state event.
        /// </summary>
        public void add_OnStateAllowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Allowed and disallowed handlers live in different slots, so removing one never detaches
        /// the other.
        /// </summary>
        public void remove_OnStateAllowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnStateAllowedChangedDelegate != null) && helper.m_OnStateAllowedChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// This subscribes a handler for the disallowed-state event.
        /// </summary>
        public void add_OnStateDisallowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// This removes only the disallowed-state subscription that matches.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnStateDisallowedChangedDelegate != null) && helper.m_OnStateDisallowedChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// This error event is separate from the pattern polygon provider's error event, with its
        /// own interface and connection point.
        /// </summary>
        public void add_OnError(IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Only error handlers registered on this provider are searched.
        /// </summary>
        public void remove_OnError(IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// The double underscore comes from the event name beginning with an underscore, and it is
        /// kept as is.
        /// </summary>
        public void add__OnSynchronizedChanged(IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                IVacuumCleanConnectFlushModeEvents_SinkHelper helper= new IVacuumCleanConnectFlushModeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// This removes the first helper whose synchronized-changed delegate equals the handler.
        /// </summary>
        public void remove__OnSynchronizedChanged(IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Search for the helper that wraps the specified handler.
                    for (int i = 0; i < helperCount; ++i) {
                        IVacuumCleanConnectFlushModeEvents_SinkHelper helper= ((IVacuumCleanConnectFlushModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((helper.m__OnSynchronizedChangedDelegate != null) && helper.m__OnSynchronizedChangedDelegate.Equals(handler)) {
                            // Remove this delegate from the sink helpers list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the connection point using the correct cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            
                            // Perform additional cleanup if we're removing the last helper.
                            if (helperCount == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// This only stores the container. The first subscription triggers the lookup.
        /// </summary>
        public IVacuumCleanConnectFlushModeEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
			lock (this) {
				if (m_ConnectionPoint != null) {
					// Every helper in the list still holds a live cookie, because remove_ takes
					// helpers out of the list once they are unadvised.
					foreach (IVacuumCleanConnectFlushModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
            // Finalization is suppressed even when Dispose found nothing to release.
            System.GC.SuppressFinalize(this);
		}
    }
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IBulkStageImageNavigationEvents_SinkHelper : IBulkStageImageNavigationEvents {
        /// <summary>
        /// This is the cookie for the advise that attached this sink, and it is read back by
        /// Dispose.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The cookie starts at 0 and is replaced by the value from Advise.
        /// </summary>
        internal IBulkStageImageNavigationEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    internal sealed partial class IBulkStageImageNavigationEvents_EventProvider : IBulkStageImageNavigationEvents_Event, System.IDisposable {
        // Reference to the server's connection point container.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // Dynamic array of event sink helper objects.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        // Reference to the server's connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // Helper function that retrieves the server's IConnectionPoint.
        private void Init()
		{
			IConnectionPoint ConnectionPoint = null;
            // The IID bytes for this events interface must match the server, or
            // FindConnectionPoint throws.
            Guid IID_IBulkStageImageNavigationEvents = new Guid(new byte[] { 220, 136, 192, 207, 189, 213, 166, 67, 157, 246, 214, 185, 170, 21, 186, 157 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_IBulkStageImageNavigationEvents, out ConnectionPoint);
            m_ConnectionPoint = ConnectionPoint;
            // The list is created only here, so it exists only after Init has succeeded.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

        /// <summary>
        /// The cast fails at once if the object is not a connection point container, rather than on
        /// the first subscription.
        /// </summary>
        public IBulkStageImageNavigationEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
			lock (this) {
				if (m_ConnectionPoint != null) {
					// Each stored helper is cast back to this sink type, and its cookie is
					// unadvised before the connection point is released.
					foreach (IBulkStageImageNavigationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
            // This runs after the lock is released, whether or not a connection point existed.
            System.GC.SuppressFinalize(this);
		}
    }
    /// <summary>
    /// This sink is exposed to COM only through its events interface and is hidden in the type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IParameterDBBeamTypeEvents_SinkHelper : IParameterDBBeamTypeEvents {
        /// <summary>
        /// This is the only delegate slot. A null value makes incoming value changes a no-op.
        /// </summary>
        public IParameterDBBeamTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// This holds the cookie from Advise that Unadvise needs later.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The server calls this with the new beam-type value, which is passed to the handler
        /// unchanged.
        /// </summary>
        public void OnValueChanged(enDBBeamType newValue)
		{
            if (m_OnValueChangedDelegate != null) {
                m_OnValueChangedDelegate(newValue);
			}
		}
        
        /// <summary>
        /// Both the cookie and the delegate start empty until a provider advises the sink and
        /// assigns them.
        /// </summary>
        internal IParameterDBBeamTypeEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = null;
		}
    }
}
