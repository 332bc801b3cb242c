/*
 * Connects .NET event handlers to a COM connection point. Each add_ method creates a new sink
 * helper, registers it with Advise, stores the returned cookie and one delegate on it, and appends
 * it to a list. Each remove_ method finds the first helper whose matching delegate equals the
 * handler, then unadvises it and drops it from the list. The connection point comes from a weakly
 * held container and is looked up by Init only when the first handler is added. It is released and
 * cleared when the last helper is removed or when Dispose runs, so a later add looks it up again.
 * Every method that reads or changes this state holds the provider's own monitor. Warning 1591 for
 * missing XML comments is suppressed until the restore at the end.
 */
#pragma warning disable 1591

namespace IOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    /// <summary>
    /// IEnergyFilterEvents4_EventProvider
    /// </summary>
    internal sealed partial class IEnergyFilterEvents4_EventProvider : IEnergyFilterEvents4_Event, IDisposable {

        /// <summary>
        /// Holds the container without keeping it alive. Init reads its Target only when the
        /// connection point must be looked up: on the first add, and again on any add that follows
        /// a full release.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in the order added. Each helper carries its
        /// own cookie and exactly one delegate set by this class. Init, the remove_ methods and
        /// Dispose set or clear this list together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Every add_ method reads a null value here as the signal to call Init first. The remove_
        /// methods and Dispose release the connection point with Marshal.ReleaseComObject before
        /// setting it back to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. Callers run it only under
        /// the provider's lock and only while m_ConnectionPoint is null, so an existing connection
        /// is never replaced.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC;
            // The interface identifier is built from a 16-byte array, which is the length the
            // Guid(byte[]) constructor requires. It names the outgoing interface that
            // FindConnectionPoint is asked for.
            System.Guid tmpGUID = new System.Guid(new byte[]{0xfc,0xce,0x52,0x5d,0x3f,0x8,0x8c,0x48,0xbf,0xd4,0xcc,0xb8,0x4,0x5b,0xde,0x99});
            // Target is null once the container has been collected, so adding the first handler
            // requires the container to still be alive at this point.
            CPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            // tmpGUID is passed by ref because the COM signature declares it that way. The pCP
            // returned here is the connection point used for every later Advise and Unadvise until
            // the next release.
            CPC.FindConnectionPoint(ref tmpGUID, out pCP);
            m_ConnectionPoint = pCP;
            // Each lookup gets a fresh list. Helpers from before a full release were already
            // unadvised and dropped, so none carry over.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only stores the container; no COM call is made until the first handler is added. The
        /// cast throws InvalidCastException if container does not implement IConnectionPointContainer.
        /// </summary>
        public IEnergyFilterEvents4_EventProvider(object container) {
            // Passing false asks for a short weak reference, so Target becomes null as soon as the
            // container is collected. This provider never keeps the container alive on its own.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Subscribes one handler. Under the lock it makes sure the connection point exists,
        /// registers a new sink helper through Advise, and records the returned cookie and the
        /// delegate on that helper. It then appends the helper so remove_IsAvailableChanged and
        /// Dispose can later find and unadvise it.
        /// </summary>
        public void add_IsAvailableChanged(IEnergyFilterEvents4_IsAvailableChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            // lockTaken starts false and Monitor.Enter sets it only once the lock is held. The
            // finally block therefore exits the monitor only if it was actually entered.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point means nothing has been added yet, or everything was
                // removed or disposed. Init then fetches it again, so the same provider can be
                // reused after a full release.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                // Every subscription gets its own helper and its own Advise, even for the same
                // event. Three handlers mean three separate sink connections and three cookies.
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                // If Advise throws, the method leaves before the list Add, so the helper is not
                // recorded. Neither a remove_ method nor Dispose will then try to unadvise it.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it is stored on the helper
                // before the helper becomes reachable through the list.
                helper.m_dwCookie = cookie;
                // Only this one delegate field is set on the helper. remove_IsAvailableChanged
                // finds the helper by comparing exactly this field with the handler it receives.
                helper.m_IsAvailableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Scans the helpers from the start for the first whose IsAvailableChanged delegate equals
        /// the handler, then removes and unadvises only that helper. If it was the last one, the
        /// connection point is released and both fields are cleared, so the next add reconnects
        /// through Init.
        /// </summary>
        public void remove_IsAvailableChanged(IEnergyFilterEvents4_IsAvailableChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means Init never ran or everything was already released. The call
                // then does nothing, which also covers removing a handler that was never added.
                if (m_aEventSinkHelpers != null) {
                    // count is taken before any removal, so count == 1 below means the list is
                    // empty after this removal. With two helpers, removing one sees count 2 and
                    // the connection stays; with one helper, the removal releases it.
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        // The null check skips helpers made by the other add_ methods, whose
                        // IsAvailableChanged field is never set. Delegate Equals compares target
                        // and method, so a separate delegate instance for the same method and
                        // target still matches.
                        if (helper.m_IsAvailableChangedDelegate != null && helper.m_IsAvailableChangedDelegate.Equals(handler)) {
                            // The helper leaves the list at the index just found, before Unadvise
                            // runs.
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie stored at add time tells the connection point which
                            // Advise to undo.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Once no subscription remains, the connection point is released. Both
                            // fields are then set to null, so later remove_ calls see a null list
                            // and later add_ calls run Init again.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            // Stopping here is required: count no longer matches the shortened
                            // list, and the list may now be null, so continuing would index past
                            // its end. It also means a handler added twice is removed once per
                            // call.
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as add_IsAvailableChanged but stores the handler in the
        /// OpticsStateChanged field. A helper made here is matched only by
        /// remove_OpticsStateChanged, so calling another event's remove_ method with this delegate
        /// leaves it subscribed.
        /// </summary>
        public void add_OpticsStateChanged(IEnergyFilterEvents4_OpticsStateChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The null check and Init both run inside the lock, so two threads adding their
                // first handlers at the same time cannot both look up the connection point.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                // Advise hands the helper to the connection point and returns the cookie that
                // identifies this particular connection.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OpticsStateChangedDelegate = handler;
                // The list keeps add order and removal scans from the front, so among equal
                // delegates the earliest added one is removed first.
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one OpticsStateChanged subscription. A null handler finds nothing, because each
        /// field compared here is non-null when Equals runs and Equals(null) returns false.
        /// </summary>
        public void remove_OpticsStateChanged(IEnergyFilterEvents4_OpticsStateChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The list and the connection point are set and cleared together, so a non-null
                // list means m_ConnectionPoint below is usable.
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OpticsStateChangedDelegate != null && helper.m_OpticsStateChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise runs while the lock is held, so a concurrent add_ call
                            // cannot release or replace the connection point before this call
                            // completes.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with one OpticsStateChanged and one ModeChanged helper,
                            // count is 2. Removing the Optics handler leaves the ModeChanged
                            // helper and the connection point in place.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a ModeChanged handler. Adding the same delegate twice creates two helpers
        /// with two cookies, and each call to remove_ModeChanged undoes only one of them.
        /// </summary>
        public void add_ModeChanged(IEnergyFilterEvents4_ModeChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Because this path runs Init whenever m_ConnectionPoint is null, an add after
                // Dispose reconnects through the container instead of using the released
                // connection point.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This field is the one remove_ModeChanged compares against, so a handler stored
                // here can be removed only through that method or by Dispose.
                helper.m_ModeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose ModeChanged delegate equals the handler. Helpers whose
        /// field is null or holds another delegate are passed over.
        /// </summary>
        public void remove_ModeChanged(IEnergyFilterEvents4_ModeChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_ModeChangedDelegate != null && helper.m_ModeChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Only the removal of the final helper reaches this branch. Earlier
                            // removals leave the connection point shared by the remaining helpers.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes an ApertureChanged handler. The lock object is the provider itself, the same
        /// monitor Dispose takes with lock (this), so an add and a Dispose never interleave.
        /// </summary>
        public void add_ApertureChanged(IEnergyFilterEvents4_ApertureChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                // Entering with a ref flag lets the flag, not an assumption, decide whether the
                // finally block calls Exit.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is assigned after Advise has returned, so the helper is already
                // connected by the time it receives its handler.
                helper.m_ApertureChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one ApertureChanged subscription. If the handler matches no helper, the list,
        /// the connection point and every cookie stay unchanged.
        /// </summary>
        public void remove_ApertureChanged(IEnergyFilterEvents4_ApertureChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_ApertureChangedDelegate != null && helper.m_ApertureChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1) {
                                // ReleaseComObject decrements the reference count of the runtime
                                // wrapper. The field is cleared right after, so no later call goes
                                // through the released wrapper.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a DispersionChanged handler. After a full release this call rebuilds both
        /// fields through Init before advising.
        /// </summary>
        public void add_DispersionChanged(IEnergyFilterEvents4_DispersionChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this field is assigned, so this helper is invisible to every remove_ method
                // except remove_DispersionChanged.
                helper.m_DispersionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// For example, helpers at indexes 0 to 2 hold an Aperture handler, a Dispersion handler D1
        /// and a Dispersion handler D2. Removing D2 skips indexes 0 and 1, removes index 2, and
        /// sees count 3, so the connection point stays.
        /// </summary>
        public void remove_DispersionChanged(IEnergyFilterEvents4_DispersionChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_DispersionChangedDelegate != null && helper.m_DispersionChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The branch depends on the count read before RemoveAt: a count of 1
                            // means the helper just removed was the only one left.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes an ActiveDriftTubeSettingChanged handler in the same sequence: lock, lazy
        /// Init, new helper, Advise, store cookie and delegate, append.
        /// </summary>
        public void add_ActiveDriftTubeSettingChanged(IEnergyFilterEvents4_ActiveDriftTubeSettingChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The list is only ever non-null together with the connection point, so after this
                // check both can be used without further null tests.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper keeps this delegate until it is removed or Dispose unadvises it. The
                // list holds the only reference this class keeps to the helper.
                helper.m_ActiveDriftTubeSettingChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the earliest added helper whose ActiveDriftTubeSettingChanged delegate equals
        /// the handler, unadvising it by its stored cookie.
        /// </summary>
        public void remove_ActiveDriftTubeSettingChanged(IEnergyFilterEvents4_ActiveDriftTubeSettingChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        // Equality is checked on this one field only, so a helper made by a
                        // different add_ method is skipped even if it holds an equal delegate of
                        // another type.
                        if (helper.m_ActiveDriftTubeSettingChangedDelegate != null && helper.m_ActiveDriftTubeSettingChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a SupportedDispersionsChanged handler. Each call adds one entry to the shared
        /// helper list, whatever event earlier entries serve.
        /// </summary>
        public void add_SupportedDispersionsChanged(IEnergyFilterEvents4_SupportedDispersionsChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                // Advise is called on the shared connection point, so all helpers, whichever event
                // they serve, are connected through the same connection point.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SupportedDispersionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one SupportedDispersionsChanged subscription. Calls made when no handler was
        /// ever added find a null list and return without touching COM.
        /// </summary>
        public void remove_SupportedDispersionsChanged(IEnergyFilterEvents4_SupportedDispersionsChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_SupportedDispersionsChangedDelegate != null && helper.m_SupportedDispersionsChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The connection point is released only when the helper list empties,
                            // even if other helpers never received an event.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes an IlluminateDetectorUniformlyChanged handler. The lock covers Init, Advise
        /// and the list update, so another thread never sees a helper in the list without its
        /// cookie.
        /// </summary>
        public void add_IlluminateDetectorUniformlyChanged(IEnergyFilterEvents4_IlluminateDetectorUniformlyChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This field alone identifies the helper for
                // remove_IlluminateDetectorUniformlyChanged.
                helper.m_IlluminateDetectorUniformlyChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first matching IlluminateDetectorUniformlyChanged helper. A handler added
        /// once and removed twice is unadvised on the first call; the second finds no match, or a
        /// null list if it was the last.
        /// </summary>
        public void remove_IlluminateDetectorUniformlyChanged(IEnergyFilterEvents4_IlluminateDetectorUniformlyChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_IlluminateDetectorUniformlyChangedDelegate != null && helper.m_IlluminateDetectorUniformlyChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Reaching this branch means the list is now empty, so the connection
                            // point and the list are dropped together.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a SupportsIlluminateDetectorUniformlyChanged handler, creating a connection
        /// point on demand if none is held.
        /// </summary>
        public void add_SupportsIlluminateDetectorUniformlyChanged(IEnergyFilterEvents4_SupportsIlluminateDetectorUniformlyChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate field is set after the cookie, so both are already on the helper
                // before the list makes it visible to the remove_ methods and Dispose.
                helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one SupportsIlluminateDetectorUniformlyChanged subscription by delegate
        /// equality, then releases the connection point if no helpers remain.
        /// </summary>
        public void remove_SupportsIlluminateDetectorUniformlyChanged(IEnergyFilterEvents4_SupportsIlluminateDetectorUniformlyChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate != null && helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The stored cookie is passed back exactly as Advise returned it; a
                            // different value would not match this helper's connection.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a PrismEnergyShiftChanged handler. If Init throws, for example because the
        /// container is gone, nothing is added and the lock is still released by finally.
        /// </summary>
        public void add_PrismEnergyShiftChanged(IEnergyFilterEvents4_PrismEnergyShiftChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the PrismEnergyShiftChanged field is set, so this helper is matched by
                // remove_PrismEnergyShiftChanged alone.
                helper.m_PrismEnergyShiftChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one PrismEnergyShiftChanged subscription. The scan stops at the first match, so
        /// later helpers with an equal delegate stay subscribed.
        /// </summary>
        public void remove_PrismEnergyShiftChanged(IEnergyFilterEvents4_PrismEnergyShiftChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_PrismEnergyShiftChangedDelegate != null && helper.m_PrismEnergyShiftChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with only this handler subscribed, count is 1. The
                            // helper is removed, its cookie unadvised, the connection point
                            // released and both fields cleared.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a HighTensionEnergyShiftChanged handler through its own helper and Advise.
        /// </summary>
        public void add_HighTensionEnergyShiftChanged(IEnergyFilterEvents4_HighTensionEnergyShiftChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Storing the handler on a separate helper keeps this subscription independent of
                // handlers for the other events.
                helper.m_HighTensionEnergyShiftChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper holding an equal HighTensionEnergyShiftChanged delegate. When
        /// none matches, the loop ends without any COM call.
        /// </summary>
        public void remove_HighTensionEnergyShiftChanged(IEnergyFilterEvents4_HighTensionEnergyShiftChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_HighTensionEnergyShiftChangedDelegate != null && helper.m_HighTensionEnergyShiftChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise runs on the same connection point that issued the cookie,
                            // since that connection point is only replaced after a full release
                            // empties the list.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a SupportedMagnificationsChanged handler, reusing the held connection point
        /// when one exists.
        /// </summary>
        public void add_SupportedMagnificationsChanged(IEnergyFilterEvents4_SupportedMagnificationsChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This assignment is what remove_SupportedMagnificationsChanged later compares
                // against.
                helper.m_SupportedMagnificationsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one SupportedMagnificationsChanged subscription, releasing the connection point
        /// when the removed helper was the last.
        /// </summary>
        public void remove_SupportedMagnificationsChanged(IEnergyFilterEvents4_SupportedMagnificationsChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_SupportedMagnificationsChangedDelegate != null && helper.m_SupportedMagnificationsChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count read before removal drives this test, so it is true only
                            // when the list has just become empty.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a MagnificationChanged handler. Two different delegates for this event
        /// produce two helpers, each removable on its own.
        /// </summary>
        public void add_MagnificationChanged(IEnergyFilterEvents4_MagnificationChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this field differs from the other add_ methods; everything else in the
                // sequence is shared.
                helper.m_MagnificationChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the earliest added MagnificationChanged helper whose delegate equals the
        /// handler, then unadvises it by its stored cookie.
        /// </summary>
        public void remove_MagnificationChanged(IEnergyFilterEvents4_MagnificationChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_MagnificationChangedDelegate != null && helper.m_MagnificationChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Releasing on the last removal means an idle provider holds no
                            // connection point until the next add.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a HighTensionEnergyShiftIsAvailableChanged handler under the provider's
        /// monitor.
        /// </summary>
        public void add_HighTensionEnergyShiftIsAvailableChanged(IEnergyFilterEvents4_HighTensionEnergyShiftIsAvailableChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This field alone identifies the helper for
                // remove_HighTensionEnergyShiftIsAvailableChanged.
                helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one HighTensionEnergyShiftIsAvailableChanged subscription. Helpers for every
        /// other event are skipped because their field here is null.
        /// </summary>
        public void remove_HighTensionEnergyShiftIsAvailableChanged(IEnergyFilterEvents4_HighTensionEnergyShiftIsAvailableChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate != null && helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The fields are cleared only after Unadvise has returned, so the
                            // connection point is still usable for that call.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a HighTensionEnergyShiftSettled handler, calling Init first if no connection
        /// point is held.
        /// </summary>
        public void add_HighTensionEnergyShiftSettled(IEnergyFilterEvents4_HighTensionEnergyShiftSettledEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The handler is stored here, and only remove_HighTensionEnergyShiftSettled or
                // Dispose will unadvise this helper.
                helper.m_HighTensionEnergyShiftSettledDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper with an equal HighTensionEnergyShiftSettled delegate. The loop
        /// bound is the count read before removal, and the break keeps it from running past the new
        /// end.
        /// </summary>
        public void remove_HighTensionEnergyShiftSettled(IEnergyFilterEvents4_HighTensionEnergyShiftSettledEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_HighTensionEnergyShiftSettledDelegate != null && helper.m_HighTensionEnergyShiftSettledDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, if one SupportedModesChanged helper is still present,
                            // count here is 2 and this branch is skipped.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a SupportedModesChanged handler, appending one more helper and cookie to the
        /// shared list.
        /// </summary>
        public void add_SupportedModesChanged(IEnergyFilterEvents4_SupportedModesChangedEventHandler handler) {
            IEnergyFilterEvents4_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                
                helper = new IEnergyFilterEvents4_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this field is set, so this helper is matched by
                // remove_SupportedModesChanged alone.
                helper.m_SupportedModesChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one SupportedModesChanged subscription. When the list empties, the provider
        /// returns to the same state it had right after construction.
        /// </summary>
        public void remove_SupportedModesChanged(IEnergyFilterEvents4_SupportedModesChangedEventHandler handler) {
            int index, count;
            IEnergyFilterEvents4_SinkHelper helper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index ++) {
                        helper = (IEnergyFilterEvents4_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_SupportedModesChangedDelegate != null && helper.m_SupportedModesChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Both fields are nulled together, which keeps the rule that a
                            // non-null list implies a usable connection point.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            } // if (count ==1)
                            break;
                        }
                    } // for (index = 0; index < count; index ++)
                } // if (m_aEventSinkHelpers != null)
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Under the same monitor as the add_ and remove_ methods, unadvises every remaining
        /// helper, releases the connection point and clears both fields. A second call, or a call
        /// with no subscriptions, finds a null connection point and does nothing inside the lock.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Helpers are unadvised whatever event they serve, because each holds its own
                    // cookie from its own Advise.
                    foreach (IEnergyFilterEvents4_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // The release comes after the loop because the loop still calls Unadvise
                    // through m_ConnectionPoint.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Clearing both fields means any later add_ call runs Init again instead of
                    // reaching the released wrapper.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs after the lock is released and tells the runtime not to call a finalizer for
            // this object.
            GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore
