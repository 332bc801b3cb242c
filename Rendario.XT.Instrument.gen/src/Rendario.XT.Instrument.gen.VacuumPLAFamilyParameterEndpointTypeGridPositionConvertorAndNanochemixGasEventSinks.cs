/*
 * Connects COM connection-point events from instrument objects to .NET delegates for four event
 * interfaces. Each event provider treats the object given to its constructor as an
 * IConnectionPointContainer. When the first handler is added, the provider looks up the connection
 * point for its event interface and starts a list of sink helpers. Every added handler gets its
 * own helper, which is advised on that connection point and keeps the returned cookie. Removing
 * the handler unadvises its helper; if that helper was the last one, the connection point is
 * released so the next add starts over. Subscribe, unsubscribe and dispose on one provider all
 * lock on the provider itself, so they run one at a time.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;
    
    
    internal sealed partial class IVacuumPLAFamilyEvents_EventProvider : Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set by the constructor from the object it is given and used to look up the connection
        /// point. Dispose and the remove methods release the connection point but leave this
        /// reference as it is, so a later add can set up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, in the order added, shared by every event of
        /// this provider. It is null before the first add and again after the last removal or
        /// Dispose. The remove methods treat null as nothing subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not set up. Each add method calls Init when it finds null. The remove and
        /// Dispose paths set it back to null after releasing the COM reference, so setup can run
        /// again later.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below and starts
        /// an empty helper list. The add methods call it under the provider's lock only when no
        /// connection point is held. If the lookup throws, neither field is assigned and the add
        /// fails before anything is advised.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The byte array is an interface ID in System.Guid byte order. The lookup and the
            // later Advise calls rely on it naming the same interface that the sink helpers
            // implement.
            System.Guid g = new System.Guid(new byte[] { 219, 171, 196, 51, 65, 160, 134, 65, 152, 56, 146, 10, 111, 78, 174, 120 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // A fresh list is made on each setup, so helpers from an earlier, fully released
            // subscription never carry over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler under the provider's lock: sets up the connection point if
        /// needed, advises a new sink helper and records it. Adding the same handler twice advises
        /// two helpers, so it is then called twice per event and needs two removals.
        /// </summary>
        public void add_OnValueChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnValueChangedEventHandler handler) {
            // Monitor.Enter on this uses the same monitor as lock(this) in Dispose, so subscribe,
            // unsubscribe and dispose on one provider never overlap.
            System.Threading.Monitor.Enter(this);
            try {
                // Null before the first subscription and after the last removal or Dispose. The
                // first add of each cycle therefore pays for the lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                // Advise gives the helper to the COM object as an event sink and returns the
                // cookie that Unadvise later needs. If Advise throws, the helper is never added to
                // the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnValueChangedDelegate = handler;
                // The list entry is the only place remove and Dispose can find the cookie, so a
                // helper must be recorded here to be unadvised later.
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans the helper list from the front for the first helper whose OnValueChanged delegate
        /// equals the handler. It removes that helper, unadvises its cookie and stops. A handler
        /// never added, a null handler, or a provider with no list leaves everything unchanged,
        /// because a null delegate field never passes the match test.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // The count is read before any removal, so a value of 1 in the check below
                    // means the list held only the helper being removed.
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    // An empty list skips the scan.
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            // Delegate equality compares target and method, and the whole
                            // invocation list for combined delegates, so removal needs an
                            // equivalent delegate rather than the same instance. With handlers A,
                            // B, A added in that order, removing A matches index 0 and leaves B,
                            // A.
                            if ((((curSinkHelper.m_OnValueChangedDelegate != null) 
                                        && curSinkHelper.m_OnValueChangedDelegate.Equals(handler)) 
                                        == true)) {
                                // The entry is removed before Unadvise. If Unadvise throws, the
                                // helper is already gone from the list and Dispose will not try
                                // that cookie again.
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                // Worked case: with two helpers, removing one sees helperCount 2,
                                // so the connection point stays. Removing the remaining one sees
                                // 1, which releases the COM reference and nulls both fields, so
                                // the next add calls Init again.
                                if ((helperCount == 1)) {
                                    // ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point now instead of waiting for
                                    // garbage collection.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    // Stopping after the first match means a handler added twice
                                    // keeps its other subscription.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit implementation of the interface event. += and -= on a reference of the
        /// interface type route through the public add and remove methods, so they get the same
        /// locking and lazy setup.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnValueChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnValueChanged {
            add {
                this.add_OnValueChanged(value);
            }
            remove {
                this.remove_OnValueChanged(value);
            }
        }
        
        /// <summary>
        /// Follows the same subscription path, storing the handler in the helper's
        /// OnTargetValueChanged field. Handlers for every event of this provider share one
        /// connection point and one helper list.
        /// </summary>
        public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers whose OnTargetValueChanged field equals the handler. The same
        /// delegate subscribed to another event of this provider is left advised.
        /// </summary>
        public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnTargetValueChangedDelegate != null) 
                                        && curSinkHelper.m_OnTargetValueChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                // The count covers helpers of all events, not just this one. One
                                // OnValueChanged helper plus one OnTargetValueChanged helper gives
                                // 2 here, so removing this one keeps the connection point for the
                                // other.
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnTargetValueChanged through the locked add and remove
        /// methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnTargetValueChanged {
            add {
                this.add_OnTargetValueChanged(value);
            }
            remove {
                this.remove_OnTargetValueChanged(value);
            }
        }
        
        /// <summary>
        /// Each call advises a separate helper, so three subscribers to OnFinished mean three COM
        /// connections and three cookies in the list.
        /// </summary>
        public void add_OnFinished(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnFinishedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one OnFinished subscription per call, the earliest one added whose
        /// delegate equals the handler.
        /// </summary>
        public void remove_OnFinished(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnFinishedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnFinishedDelegate != null) 
                                        && curSinkHelper.m_OnFinishedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnFinished through the locked add and remove methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnFinishedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnFinished {
            add {
                this.add_OnFinished(value);
            }
            remove {
                this.remove_OnFinished(value);
            }
        }
        
        /// <summary>
        /// Subscribes to OnControllableChanged. If this is the first handler since setup or the
        /// last removal, the connection point is looked up first.
        /// </summary>
        public void add_OnControllableChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest helper whose OnControllableChanged delegate equals the handler.
        /// If it was the only helper left for any event, the connection point is released too.
        /// </summary>
        public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnControllableChangedDelegate != null) 
                                        && curSinkHelper.m_OnControllableChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnControllableChanged through the locked add and remove
        /// methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnControllableChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnControllableChanged {
            add {
                this.add_OnControllableChanged(value);
            }
            remove {
                this.remove_OnControllableChanged(value);
            }
        }
        
        /// <summary>
        /// Subscribes to OnAbortableChanged. The cookie is stored on the helper before the helper
        /// joins the list.
        /// </summary>
        public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest matching OnAbortableChanged helper. A handler that was only added
        /// to other events of this provider does not match here.
        /// </summary>
        public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnAbortableChangedDelegate != null) 
                                        && curSinkHelper.m_OnAbortableChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnAbortableChanged through the locked add and remove
        /// methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnAbortableChanged {
            add {
                this.add_OnAbortableChanged(value);
            }
            remove {
                this.remove_OnAbortableChanged(value);
            }
        }
        
        /// <summary>
        /// Subscribes to OnStateAllowedChanged by advising a new helper that holds only this
        /// handler among the delegates this method assigns.
        /// </summary>
        public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest matching OnStateAllowedChanged helper. If no helper matches, the
        /// list and the connection point stay as they are.
        /// </summary>
        public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                        && curSinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnStateAllowedChanged through the locked add and remove
        /// methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnStateAllowedChanged {
            add {
                this.add_OnStateAllowedChanged(value);
            }
            remove {
                this.remove_OnStateAllowedChanged(value);
            }
        }
        
        /// <summary>
        /// Subscribes to OnStateDisallowedChanged. It shares the lock and the connection point with
        /// every other event of this provider.
        /// </summary>
        public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest matching OnStateDisallowedChanged helper. If it was the last
        /// helper of any event, both fields are cleared.
        /// </summary>
        public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                        && curSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnStateDisallowedChanged through the locked add and
        /// remove methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnStateDisallowedChanged {
            add {
                this.add_OnStateDisallowedChanged(value);
            }
            remove {
                this.remove_OnStateDisallowedChanged(value);
            }
        }
        
        /// <summary>
        /// Subscribes to OnError with its own helper and cookie, independent of handlers added to
        /// other events.
        /// </summary>
        public void add_OnError(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest helper whose OnError delegate equals the handler, then stops
        /// scanning.
        /// </summary>
        public void remove_OnError(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnErrorDelegate != null) 
                                        && curSinkHelper.m_OnErrorDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnError through the locked add and remove methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnErrorEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event.OnError {
            add {
                this.add_OnError(value);
            }
            remove {
                this.remove_OnError(value);
            }
        }
        
        /// <summary>
        /// The handler type and the helper field both carry a leading underscore, matching the
        /// interface event _OnSynchronizedChanged. Otherwise it subscribes like the other add
        /// methods.
        /// </summary>
        public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest helper whose _OnSynchronizedChanged delegate equals the handler.
        /// If it was the last helper left, the connection point is released.
        /// </summary>
        public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                        && curSinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for _OnSynchronizedChanged through the locked add and remove
        /// methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_Event._OnSynchronizedChanged {
            add {
                this.add__OnSynchronizedChanged(value);
            }
            remove {
                this.remove__OnSynchronizedChanged(value);
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call is made until the first handler is added. The
        /// cast throws InvalidCastException if the object does not support
        /// IConnectionPointContainer.
        /// </summary>
        public IVacuumPLAFamilyEvents_EventProvider(object pUnk) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnk));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Takes the same monitor as the add and remove methods, so disposal waits for any
            // subscription change in progress.
            lock (this) {
                // A null connection point means nothing is advised, so a second Dispose, or one
                // after the last removal, skips the unadvise step.
                if (m_ConnectionPoint != null) {
                    // Every remaining helper, whatever event it serves, is unadvised by its cookie
                    // before the connection point is released.
                    foreach (IVacuumPLAFamilyEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null the provider is back in its starting state. An add
                    // after Dispose would call Init and subscribe again, since the container
                    // reference is kept.
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was advised.
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IParameterEndpointTypeEvents_EventProvider : Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Container given to the constructor. It is kept through Dispose, so a later add can set
        /// up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per added OnValueChanged handler, in order added. Null before the first add
        /// and after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add and after the last removal or Dispose. Its null state is what
        /// triggers Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lazy setup as the other providers: find the connection point for this provider's
        /// event interface and start an empty helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the event interface that IParameterEndpointTypeEvents_SinkHelper
            // implements, in System.Guid byte order.
            System.Guid g = new System.Guid(new byte[] { 29, 154, 26, 250, 2, 200, 218, 70, 179, 18, 162, 228, 125, 141, 94, 251 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises one new helper per call under the provider's lock and records its cookie. Adding
        /// the same handler twice makes it fire twice per event.
        /// </summary>
        public void add_OnValueChanged(Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest helper whose delegate equals the handler. Since this provider has
        /// one event, removing the only remaining helper always releases the connection point.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnValueChangedDelegate != null) 
                                        && curSinkHelper.m_OnValueChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                // Example: with handlers A and B added, removing B sees
                                // helperCount 2 and keeps the connection. Removing A next sees 1
                                // and tears it down.
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= through the locked add and remove methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_OnValueChangedEventHandler Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_Event.OnValueChanged {
            add {
                this.add_OnValueChanged(value);
            }
            remove {
                this.remove_OnValueChanged(value);
            }
        }
        
        /// <summary>
        /// Stores the container only; the connection point is found on the first add.
        /// </summary>
        public IParameterEndpointTypeEvents_EventProvider(object pUnk) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnk));
        }
        
        /// <summary>
        /// Unadvises every recorded helper, releases the connection point and clears both fields
        /// under the same lock as subscribe and unsubscribe. It then suppresses finalization in
        /// every case.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IParameterEndpointTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM sees the helper only through the event interface it
    /// implements, and FHidden marks the type hidden in the exported type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IParameterEndpointTypeEvents_SinkHelper : IParameterEndpointTypeEvents {
        
        /// <summary>
        /// Assigned by the provider's add method after Advise returns. It stays null if no handler
        /// was given, and the provider never matches a null field on removal.
        /// </summary>
        public Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise, which the provider passes to Unadvise. It is zero until
        /// Advise returns.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM object through the advised connection. It forwards the endpoint value
        /// unchanged to the stored delegate, and a helper with no delegate drops the call.
        /// </summary>
        public void OnValueChanged(Rendario.XT.Instrument.gen.enEndpointDetectionEndpointType endpoint) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(endpoint);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Both fields start empty until
        /// the provider advises the helper and fills them.
        /// </summary>
        internal IParameterEndpointTypeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }
    }

    internal sealed partial class IGridPositionConvertorEvents_EventProvider : Rendario.XT.Instrument.gen.IGridPositionConvertorEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Container given to the constructor, used by Init to find the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Helper list read by Dispose. It is null until Init runs and after Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until Init runs. Dispose uses null to skip its teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for this provider's event interface and starts an empty
        /// helper list. It must run before any helper can be advised.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the event interface that IGridPositionConvertorEvents_SinkHelper
            // implements, in System.Guid byte order.
            System.Guid g = new System.Guid(new byte[] { 183, 114, 160, 99, 251, 21, 169, 68, 173, 36, 64, 179, 224, 128, 118, 186 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Stores the container only; no COM call is made here.
        /// </summary>
        public IGridPositionConvertorEvents_EventProvider(object pUnk) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnk));
        }
        
        /// <summary>
        /// If Init has run, unadvises every recorded helper and releases the connection point under
        /// the provider's lock. It then suppresses finalization in every case.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IGridPositionConvertorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// As with the other helpers, COM sees this type only through the event interface it
    /// implements, and the type is hidden in the exported type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IGridPositionConvertorEvents_SinkHelper : IGridPositionConvertorEvents {
        
        /// <summary>
        /// Cookie for Unadvise, read by the provider's Dispose.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal constructor; the cookie stays zero until a provider stores the one returned by
        /// Advise.
        /// </summary>
        internal IGridPositionConvertorEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class INanochemixGasEvents_EventProvider : Rendario.XT.Instrument.gen.INanochemixGasEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Container given to the constructor. It is kept through Dispose, so a later add can set
        /// up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per added handler for either event, in order added. Null before the first add
        /// and after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add and after the last removal or Dispose. It is shared by both
        /// events.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for this provider's event interface and starts an empty
        /// helper list. The add methods call it when none is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the event interface that INanochemixGasEvents_SinkHelper implements,
            // in System.Guid byte order.
            System.Guid g = new System.Guid(new byte[] { 125, 99, 148, 225, 244, 50, 237, 65, 163, 144, 24, 251, 83, 10, 135, 247 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises a new helper holding the handler in its OnStateChanged field, under the
        /// provider's lock. The helper's other delegate field stays null from its constructor.
        /// </summary>
        public void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixGasEvents_OnStateChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest helper whose OnStateChanged delegate equals the handler. Helpers
        /// made for OnControllableChanged have a null OnStateChanged field, so they never match.
        /// </summary>
        public void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixGasEvents_OnStateChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnStateChangedDelegate != null) 
                                        && curSinkHelper.m_OnStateChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                // The count includes helpers of both events. With one helper per
                                // event, removing either sees 2 and keeps the connection point for
                                // the other.
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnStateChanged through the locked add and remove methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.INanochemixGasEvents_OnStateChangedEventHandler Rendario.XT.Instrument.gen.INanochemixGasEvents_Event.OnStateChanged {
            add {
                this.add_OnStateChanged(value);
            }
            remove {
                this.remove_OnStateChanged(value);
            }
        }
        
        /// <summary>
        /// Advises a new helper holding the handler in its OnControllableChanged field, sharing the
        /// connection point with OnStateChanged subscribers.
        /// </summary>
        public void add_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixGasEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add (sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the earliest helper whose OnControllableChanged delegate equals the handler.
        /// If it was the last helper of either event, the connection point is released.
        /// </summary>
        public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixGasEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((helperIndex < helperCount)) {
                        for (; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                            Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper curSinkHelper = ((Rendario.XT.Instrument.gen.INanochemixGasEvents_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((curSinkHelper.m_OnControllableChangedDelegate != null) 
                                        && curSinkHelper.m_OnControllableChangedDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(curSinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                else {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Routes interface += and -= for OnControllableChanged through the locked add and remove
        /// methods.
        /// </summary>
        event Rendario.XT.Instrument.gen.INanochemixGasEvents_OnControllableChangedEventHandler Rendario.XT.Instrument.gen.INanochemixGasEvents_Event.OnControllableChanged {
            add {
                this.add_OnControllableChanged(value);
            }
            remove {
                this.remove_OnControllableChanged(value);
            }
        }
        
        /// <summary>
        /// Stores the container only; the connection point is found on the first add.
        /// </summary>
        public INanochemixGasEvents_EventProvider(object pUnk) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnk));
        }
        
        /// <summary>
        /// Unadvises helpers of both events, releases the connection point and clears both fields
        /// under the provider's lock. It then suppresses finalization in every case.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (INanochemixGasEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM sees this helper only through the event interface, and the type is hidden in the
    /// exported type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class INanochemixGasEvents_SinkHelper : INanochemixGasEvents {
        
        /// <summary>
        /// Set only on helpers made by add_OnStateChanged; null on helpers made for the other
        /// event.
        /// </summary>
        public Rendario.XT.Instrument.gen.INanochemixGasEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        /// <summary>
        /// Set only on helpers made by add_OnControllableChanged; null on helpers made for the
        /// other event.
        /// </summary>
        public Rendario.XT.Instrument.gen.INanochemixGasEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise and passed to Unadvise by the provider's remove and Dispose
        /// methods.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the new state unchanged to the stored delegate. A helper made for the other
        /// event has no delegate here and drops the call.
        /// </summary>
        public void OnStateChanged(Rendario.XT.Instrument.gen.enNanochemixGasState newState) {
            if ((this.m_OnStateChangedDelegate != null)) {
                this.m_OnStateChangedDelegate(newState);
            }
        }
        
        /// <summary>
        /// Both methods are called on every advised helper of this interface, but each helper holds
        /// only the delegate its add method assigned. A helper made for OnStateChanged therefore
        /// ignores controllable calls, and the reverse holds too. The mask value is passed on
        /// unchanged.
        /// </summary>
        public void OnControllableChanged(int newMask) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(newMask);
            }
        }
        
        /// <summary>
        /// Internal constructor; both delegates start null, so only the one set by the provider's
        /// add method fires.
        /// </summary>
        internal INanochemixGasEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
        }
    }
}
