/*
 * Connects .NET delegates to the COM connection point that raises IVacuumPurgeGasTypeEvents
 * callbacks. The constructor only keeps the connection point container. The first add_ call runs
 * Init, which finds the connection point by a fixed interface id and creates an empty sink list.
 * Each add_ advises a new sink helper that carries one delegate and its cookie, so every
 * subscription is its own COM advise. Each remove_ unadvises the first helper holding an equal
 * delegate, and after the last one is gone it releases the connection point, so the next add_
 * connects again. Every add_, remove_ and Dispose call runs under a lock on this instance.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    
    
    internal sealed partial class IVacuumPurgeGasTypeEvents_EventProvider : IVacuumPurgeGasTypeEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept for the object's lifetime, so Init can find the
        /// connection point again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per active subscription, each with its own cookie. It is null
        /// before the first add_ and again after the last removal or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value here means "not connected". add_ methods test it to decide whether Init
        /// must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from add_ methods, inside the lock, and only while m_ConnectionPoint is
        /// null. Every reconnection therefore starts with a fresh, empty list.
        /// </summary>
        private void Init() {
            IConnectionPoint pICP = null;
            // The 16 bytes form the interface id passed to FindConnectionPoint. Changing any byte
            // makes the lookup target a different event interface.
            System.Guid g = new System.Guid(new byte[] { 72, 224, 31, 39, 234, 217, 253, 67, 167, 15, 182, 31, 202, 121, 124, 193 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pICP);
            this.m_ConnectionPoint = pICP;
            // The list is created here rather than in the constructor, so it exists exactly while
            // a connection point is held.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        public void add_OnValueChanged(IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler value) {
            // Monitor.Enter/Exit with try/finally behaves like lock(this). Dispose uses the same
            // lock, so subscribing, unsubscribing and disposing never interleave.
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy connection: nothing is looked up until someone subscribes. The same path
                // reconnects after a full removal or after Dispose.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper for every call means adding the same delegate twice gives two
                // advises with two cookies. Each remove_ call then undoes exactly one of them.
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, the finally block still
                // releases the lock and the helper never enters the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is the only handle remove_ and Dispose have for calling Unadvise on
                // this helper.
                sinkHelper.m_dwCookie = cookie;
                // Only this one delegate field is set on the helper. remove_ methods for other
                // events skip it because each tests its own field for null.
                sinkHelper.m_OnValueChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnValueChanged(IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // cnt is read before the loop. This is safe because the loop breaks right
                    // after RemoveAt, so it never indexes the shortened list.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Delegate.Equals matches on the same target object and method. A fresh
                        // delegate built from the same instance method therefore removes the
                        // earlier subscription. A handler that was never added matches nothing,
                        // and the call does nothing.
                        if (((sinkHelper.m_OnValueChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnValueChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie tells the source to stop calling
                            // this helper.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // cnt is the count before removal, so cnt <= 1 means the list is now
                            // empty. For example, with cnt = 1 the only helper is removed, the
                            // connection point is released and both fields become null, and the
                            // next add_ runs Init again.
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so one call removes at most one
                            // subscription even when equal delegates were added several times.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same connect, advise and record steps as add_OnValueChanged, but stores the
        /// handler in the target-value field of its own helper.
        /// </summary>
        public void add_OnTargetValueChanged(IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set after Advise has returned, so a failed Advise leaves no helper recorded for
                // this handler.
                sinkHelper.m_OnTargetValueChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnTargetValueChanged(IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means there is no connection, so removing before any add_ or after
                // Dispose does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnTargetValueChanged have this field set.
                        // Helpers for other events are passed over.
                        if (((sinkHelper.m_OnTargetValueChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnTargetValueChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Releasing here removes the connection even when other event types
                            // were subscribed earlier and already removed, because the count
                            // covers helpers of all event kinds.
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// OnFinished handlers take no arguments. Subscribing still costs one advise and one
        /// cookie.
        /// </summary>
        public void add_OnFinished(IVacuumPurgeGasTypeEvents_OnFinishedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper created for this subscription carries only the finished-callback
                // delegate.
                sinkHelper.m_OnFinishedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnFinished(IVacuumPurgeGasTypeEvents_OnFinishedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    // A linear scan from index 0 finds the oldest matching subscription first.
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnFinishedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnFinishedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // cnt counts helpers of every event kind. The release happens only
                            // when this removal empties the whole list.
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// Follows the same locked connect, advise and record pattern, with the handler stored in
        /// the controllable field.
        /// </summary>
        public void add_OnControllableChanged(IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored on a fresh helper, so this handler has its own cookie, separate from any
                // other subscription.
                sinkHelper.m_OnControllableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnControllableChanged(IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matching uses delegate equality, not reference identity. An equivalent
                        // delegate built later still matches.
                        if (((sinkHelper.m_OnControllableChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnControllableChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// Follows the same pattern as the other add_ methods, storing the handler in the
        /// abortable-changed field.
        /// </summary>
        public void add_OnAbortableChanged(IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the abortable-changed field is set on this helper.
                sinkHelper.m_OnAbortableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnAbortableChanged(IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnAbortableChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnAbortableChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // When the last helper of any kind goes, the provider returns to its
                            // unconnected state, with both fields null.
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// Follows the same pattern, storing the handler in the state-allowed field.
        /// </summary>
        public void add_OnStateAllowedChanged(IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateAllowedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnStateAllowedChanged(IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers from other add_ methods leave this field null and are skipped.
                        if (((sinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnStateAllowedChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// Follows the same pattern, storing the handler in the state-disallowed field.
        /// </summary>
        public void add_OnStateDisallowedChanged(IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateDisallowedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnStateDisallowedChanged(IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Removes only the first helper whose state-disallowed delegate equals
                        // value.
                        if (((sinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// Follows the same pattern, storing the handler in the error field.
        /// </summary>
        public void add_OnError(IVacuumPurgeGasTypeEvents_OnErrorEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnError(IVacuumPurgeGasTypeEvents_OnErrorEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Equal error handlers added twice need two remove_OnError calls, one for
                        // each cookie.
                        if (((sinkHelper.m_OnErrorDelegate != null) 
                                    && ((bool)(sinkHelper.m_OnErrorDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// Follows the same pattern, storing the handler in the synchronized-changed field.
        /// </summary>
        public void add__OnSynchronizedChanged(IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = new IVacuumPurgeGasTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This field name carries a leading underscore, matching the event name.
                sinkHelper.m__OnSynchronizedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove__OnSynchronizedChanged(IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper = ((IVacuumPurgeGasTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matching uses this event's own field, so helpers for the other events
                        // are untouched.
                        if (((sinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                    && ((bool)(sinkHelper.m__OnSynchronizedChangedDelegate.Equals(value)) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Once the list is empty, the release is followed by nulling both
                            // fields, so a later add__OnSynchronizedChanged goes through Init
                            // again.
                            if ((cnt <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        
        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. No connection is made here; it waits until the first add_
        /// call.
        /// </summary>
        public IVacuumPurgeGasTypeEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Takes the same lock as the add_ and remove_ methods, so no subscription can be added
            // or removed while the sinks are torn down.
            lock (this) {
                // When no connection is held there is nothing to unadvise or release, and only the
                // finalizer suppression below runs.
                if (m_ConnectionPoint != null) {
                    // Each remaining helper is unadvised with its own cookie before the connection
                    // point itself is released.
                    foreach (IVacuumPurgeGasTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, a later add_ call reconnects through Init instead of
                    // failing.
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and whether or not a connection was held.
            System.GC.SuppressFinalize(this);
        }
    }
}
