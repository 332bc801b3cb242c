/*
 * Connects .NET delegates to a COM connection point for nine events, from OnValueChanged through
 * _OnSynchronizedChanged. The constructor only stores the container. The first add_ call runs
 * Init, which finds the connection point and creates the helper list. Each add_ call advises a new
 * IControlItemFegSourceModeEvents_SinkHelper that holds one delegate and its cookie. A remove_
 * call unadvises the first helper whose delegate matches; when that helper was the only one left,
 * it releases the connection point so the next add_ starts over. The add_, remove_ and Dispose
 * methods all lock this instance, so they run one at a time.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System;
    using System.Collections;
    
    
    /// <summary>
    /// Provider class for event IControlItemFegSourceModeEvents
    /// </summary>
    internal sealed partial class IControlItemFegSourceModeEvents_EventProvider : IControlItemFegSourceModeEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept for the provider's whole life, so Init can look up
        /// the connection point again after the last remove_ or Dispose has released it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Helpers currently advised, one per add_ call, in the order they were added, for all nine
        /// events together. It is null before the first add_ and again after the last remove_ or
        /// Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point found by Init. The add_ methods treat null as "not connected" and call
        /// Init before they advise anything.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only under the instance lock, from an add_ method, when m_ConnectionPoint is null.
        /// It looks up the connection point for the event interface and starts a new empty helper
        /// list.
        /// </summary>
        private void Init() {
            IConnectionPoint pCP;
            // Interface id of the event interface, built with the Guid constructor that takes
            // exactly 16 bytes. The bytes are passed as they stand.
            Guid tmp_g = new Guid(new System.Byte[] {
                    132,
                    7,
                    15,
                    86,
                    78,
                    24,
                    79,
                    76,
                    180,
                    19,
                    228,
                    93,
                    157,
                    125,
                    58,
                    149});
            // If the lookup throws, m_ConnectionPoint is never assigned and stays null. The
            // exception leaves the add_ call, and the next add_ call runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_g, out pCP);
            this.m_ConnectionPoint = pCP;
            // The list is created only after the connection point is stored. After a successful
            // Init, both fields are therefore non-null together.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnValueChanged(IControlItemFegSourceModeEvents_OnValueChangedEventHandler cb) {
            // Takes the same lock as the remove_ methods and Dispose, so the Advise call and the
            // list entry it creates are never seen half-done by them.
            Monitor.Enter(this);
            try {
                // True for the first handler after construction, after the last handler was
                // removed, or after Dispose. In each case the connection point must be looked up
                // again before Advise.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // A new helper is made for every call, even when cb was added before. Adding the
                // same delegate twice advises two helpers, and the event then reaches the delegate
                // through both.
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise registers the helper with the event source and returns the cookie that
                // Unadvise needs. If Advise throws, the helper never enters the list, and the
                // finally block still releases the lock.
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                // The stored cookie is the only link from a list entry back to its registration at
                // the source. The remove_ methods and Dispose rely on it.
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Only this delegate field is set on the helper. Calls the source makes for other
                // events find their fields null and do nothing.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnValueChangedDelegate = cb;
                // The helper is recorded last, so a failed Init or Advise leaves no entry that
                // remove_ or Dispose would try to unadvise.
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                // Runs in finally, so an exception from Init or Advise cannot leave the instance
                // locked.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnValueChanged(IControlItemFegSourceModeEvents_OnValueChangedEventHandler cb) {
            // Same lock as the add_ methods, so the list and the connection point cannot change
            // while the search runs.
            Monitor.Enter(this);
            try {
                // A null list means nothing is advised: no add_ call yet, the last handler already
                // removed, or Dispose already run. The call then does nothing.
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    // The count is read once before the loop. That is sound because the loop exits
                    // right after its only RemoveAt. The count also shows whether the match is the
                    // last helper: a count of 1 means the list ends up empty.
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers created by add_OnValueChanged have this field set, so
                        // helpers for other events are skipped. Delegate Equals compares target
                        // and method, so a new delegate made from the same method on the same
                        // object still matches.
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnValueChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnValueChangedDelegate.Equals(cb))) {
                            // Only the first match is removed. Example: with helpers A(h1), B(h2)
                            // and C(h1) for this event, remove_OnValueChanged(h1) removes A at
                            // index 0 and leaves C advised, so h1 still runs once per event.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Stops the source from calling this helper, using the cookie saved
                            // when it was advised.
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            // Other helpers are still in the list and still use the connection
                            // point, so the method stops here without releasing it.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // Reached only when the count was 1, so the list is now empty. The
                            // connection point is released and both fields are cleared, which
                            // makes the next add_ call run Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // Connects lazily as add_OnValueChanged does. Handlers of all nine events share
                // one connection point and one helper list.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The helper carries only this delegate. Its OnTargetValueChanged method passes
                // the source's call on to it.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnTargetValueChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // Nothing has been advised when the list is null, so there is nothing to remove.
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only helpers created by add_OnTargetValueChanged. A helper for
                        // another event that holds an equal delegate is left alone, because its
                        // OnTargetValueChanged field is null.
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnTargetValueChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnTargetValueChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            // Example: with one OnValueChanged helper and one OnTargetValueChanged
                            // helper, cEventSinks is 2. Removing the second helper therefore keeps
                            // the connection point for the first.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnFinished(IControlItemFegSourceModeEvents_OnFinishedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // Lazy connect, the same as in the other add_ methods.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The OnFinished delegate takes no arguments; the helper calls it with none.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnFinishedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnFinished(IControlItemFegSourceModeEvents_OnFinishedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnFinishedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnFinishedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            // The count covers helpers of every event type, not just OnFinished.
                            // The connection point is released only when this was the single
                            // helper of any kind.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // Releasing the runtime wrapper here means a later add_ works with a
                            // newly looked-up connection point, not this one.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnControllableChanged(IControlItemFegSourceModeEvents_OnControllableChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The handler is reached through the helper's OnControllableChanged method, which
                // calls it with no arguments.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnControllableChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnControllableChanged(IControlItemFegSourceModeEvents_OnControllableChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // If no helper holds a delegate equal to cb, the loop runs to the end and nothing
                // is unadvised or released.
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnControllableChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnControllableChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnAbortableChanged(IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Stored as the helper's only delegate, after Advise has supplied the cookie.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnAbortableChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnAbortableChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnAbortableChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            // With more than one helper registered, the connection point stays
                            // connected for the others.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnStateAllowedChanged(IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The delegate receives the int State that the helper's OnStateAllowedChanged
                // method gets from the source, unchanged.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnStateAllowedChanged(IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            // The break keeps the loop from reading past the shortened list,
                            // because cEventSinks still holds the count from before RemoveAt.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnStateDisallowedChanged(IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Same pattern for OnStateDisallowedChanged: the helper passes its int State
                // straight to this delegate.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnStateDisallowedChanged(IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // The last helper is gone, so this release leaves the provider with no
                            // connection until the next add_.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnError(IControlItemFegSourceModeEvents_OnErrorEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The delegate receives the three int arguments of OnError in the order the source
                // passes them.
                iControlItemFegSourceModeEvents_SinkHelper.m_OnErrorDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnError(IControlItemFegSourceModeEvents_OnErrorEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m_OnErrorDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m_OnErrorDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The helper has already been removed from the list, so Dispose will
                            // not unadvise this cookie a second time.
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = new IControlItemFegSourceModeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iControlItemFegSourceModeEvents_SinkHelper, out pdwCookie);
                iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The field name has a double underscore because the event name itself starts with
                // an underscore.
                iControlItemFegSourceModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iControlItemFegSourceModeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IControlItemFegSourceModeEvents_SinkHelper iControlItemFegSourceModeEvents_SinkHelper = ((IControlItemFegSourceModeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only helpers from add__OnSynchronizedChanged whose delegate
                        // equals cb.
                        if (((iControlItemFegSourceModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                    && iControlItemFegSourceModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iControlItemFegSourceModeEvents_SinkHelper.m_dwCookie);
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // Only reached when this was the only advised helper of any event
                            // type.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IControlItemFegSourceModeEvents_EventProvider(object container) {
            // Only casts and stores the container; no connection is made until the first add_
            // call. An object that does not support IConnectionPointContainer makes the cast throw
            // InvalidCastException.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // lock(this) uses the same monitor as the Monitor.Enter(this) calls, so Dispose cannot
            // interleave with add_ or remove_.
            lock (this) {
                // A null connection point means nothing is advised, or Dispose already ran, so a
                // second call does nothing inside the lock.
                if (m_ConnectionPoint != null) {
                    // Unadvises the helpers of all event types, using the cookie each one got from
                    // Advise.
                    foreach (IControlItemFegSourceModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases the connection point and clears both fields. A later add_ call
                    // would find m_ConnectionPoint null and run Init again on the stored
                    // container.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called whether or not anything was connected.
            GC.SuppressFinalize(this);
        }
    }
}
