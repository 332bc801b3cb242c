/*
 * Turns COM connection-point callbacks into ordinary .NET events. An event provider wraps a COM
 * object given as its connection point container. On the first handler it attaches, it asks the
 * container for one connection point. For every handler added, it advises a new sink helper object
 * and keeps that helper, with the cookie Advise returned, in a list. Sink helpers are the objects
 * the COM source calls back; each one invokes only the delegate stored on it. A provider's
 * container, connection point and helper list are shared by all its events, and they change only
 * under lock(this). The connection point is released when the last helper is removed or when
 * Dispose runs.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Exposes strongly-typed .NET events that are equivalents
    ///to the events fired by COM sources.
    /// </summary>
    internal sealed class IPatternStreamFileEvents_EventProvider : IPatternStreamFileEvents_Event, IDisposable {
        
        /// <summary>
        /// Container handed to the constructor. Init asks it for the connection point each time the
        /// provider goes from no advised helpers to one.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised sink helpers, in the order they were attached, mixed across both events. It is
        /// null before the first add and again after the last remove or Dispose; the remove
        /// accessors treat null as nothing to do.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point that every Advise and Unadvise goes through. A null value is also the
        /// signal that makes an add accessor call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add accessors, and only while m_ConnectionPoint is null. This means
        /// the helper list is never replaced while helpers in it are still advised.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
            // These sixteen bytes form the interface identifier passed to FindConnectionPoint.
            // Guid(byte[]) throws unless the array holds exactly 16 entries.
            System.Guid tmp = new System.Guid(new byte[] {
                        140,
                        149,
                        118,
                        115,
                        248,
                        30,
                        242,
                        79,
                        165,
                        225,
                        43,
                        254,
                        137,
                        86,
                        81,
                        6});
            // The identifier is passed by ref because the COM signature requires it. If the call
            // fails, the exception leaves both fields unset, so the next add runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pPoint);
            this.m_ConnectionPoint = pPoint;
            // The list is created only after the connection point is stored, so a non-null list
            // always comes with a connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each attached handler gets its own connection: a new helper is advised for it. Adding
        /// the same handler twice makes two connections, and the source then calls it twice.
        /// </summary>
        public event IPatternStreamFileEvents_OnErrorEventHandler OnError {
            add {
                // lock(this) serializes add, remove and Dispose. This keeps Init to one call per
                // empty-to-used transition and changes the list and the connection point together.
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // A new helper for each handler. Only its cookie and its error delegate are
                    // set below.
                    IPatternStreamFileEvents_SinkHelper sinkHelper = new IPatternStreamFileEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the helper with the COM source and returns the cookie that
                    // Unadvise needs later. If Advise throws, the helper is never added to the
                    // list.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is kept on the helper so that remove and Dispose can unadvise
                    // exactly this connection.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnErrorDelegate = value;
                    // Adding to the list is the last step, so only helpers whose Advise succeeded
                    // are ever unadvised later.
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            // Searches from the start for the first helper whose error delegate equals the value.
            // It unadvises that helper and stops. A handler attached twice therefore needs two
            // removes, and removing a handler that was never attached changes nothing.
            remove {
                lock(this) {
                    // A null list means nothing is advised (nothing was ever added, the last
                    // helper was removed, or the provider was disposed), so remove does nothing.
                    if ((this.m_aEventSinkHelpers != null)) {
                        // count is read once, before the loop. It stays valid because the loop
                        // exits right after its single RemoveAt.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        // The list can be non-null but empty, for example when Init ran but Advise
                        // then threw. Without this test the do-while would read index 0 and throw.
                        if ((0 < count)) {
                            do {
                                IPatternStreamFileEvents_SinkHelper helper = ((IPatternStreamFileEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Helpers advised for the other event have a null error delegate
                                // here and are skipped. Delegate.Equals compares target and
                                // method, so a new delegate built from the same object and method
                                // still matches.
                                if (((helper.m_OnErrorDelegate != null) 
                                            && helper.m_OnErrorDelegate.Equals(value))) {
                                    // The helper leaves the list before Unadvise runs. If Unadvise
                                    // throws, the helper is already gone from the list and the
                                    // connection point is kept.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count is the size before removal, so 1 < count means other
                                    // helpers are still advised and the connection point must
                                    // stay. Example: with three handlers attached, removing one
                                    // leaves two and returns here.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        // count was 1, so the list is now empty and the provider
                                        // releases its reference to the connection point.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    // Clearing both fields makes the next add run Init again and
                                    // makes later removes return at the null-list test.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                // No match at this position. The loop condition stops at count, so
                                // a handler that was never added falls through without any change.
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like OnError but sets and matches m_OnStateChangedDelegate. Both events share one
        /// list and one connection point, which is released only when the whole list becomes empty,
        /// whichever event its last helper served.
        /// </summary>
        public event IPatternStreamFileEvents_OnStateChangedEventHandler OnStateChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IPatternStreamFileEvents_SinkHelper sinkHelper = new IPatternStreamFileEvents_SinkHelper();
                    int cookie = 0;
                    // Same Advise-then-store order as OnError: the cookie must be on the helper
                    // before the helper joins the list.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStateChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                IPatternStreamFileEvents_SinkHelper helper = ((IPatternStreamFileEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Only helpers advised through this event carry a state-changed
                                // delegate, so an OnError handler equal to the value is never
                                // matched here.
                                if (((helper.m_OnStateChangedDelegate != null) 
                                            && helper.m_OnStateChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Same test as in OnError: count still holds the size before
                                    // RemoveAt, so a value of 1 means this was the last helper of
                                    // either event.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first add. The cast throws
        /// InvalidCastException for an object without the interface. A null argument passes the
        /// cast but makes the first add fail inside Init.
        /// </summary>
        public IPatternStreamFileEvents_EventProvider(object pointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pointContainer));
        }
        
        /// <summary>
        /// Dispose unadvises every remaining sink, releases the connection point and suppresses
        /// finalization. A later add runs Init again.
        /// </summary>
        public void Dispose() {
            // Takes the same lock as the accessors, so Dispose cannot run halfway through an add
            // or a remove.
            lock(this) {
                // A null connection point means nothing is advised. Dispose then only suppresses
                // finalization, so calling it twice does no harm.
                if ((this.m_ConnectionPoint != null)) {
                    // Unadvises every remaining helper by its cookie, for both events. The list is
                    // not modified inside the loop, so the foreach enumeration stays valid.
                    foreach (IPatternStreamFileEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // The reference is released only after all Unadvise calls, since those calls
                    // need the connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and whether or not anything was advised.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///Receives the COM source events and forwards each of them
    ///to the delegate attached for it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITemperatureStageHeatShieldCodeControlEvents_SinkHelper : ITemperatureStageHeatShieldCodeControlEvents {
        
        /// <summary>
        /// There is one delegate field per source event. The provider sets just one of them on each
        /// helper, and the rest stay null.
        /// </summary>
        public ITemperatureStageHeatShieldCodeControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public ITemperatureStageHeatShieldCodeControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise for this helper. The provider passes it to Unadvise on remove
        /// or Dispose. It is 0 until Advise has succeeded.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Every callback method in this class follows one pattern: call the stored delegate if it
        /// is set, otherwise drop the event. A helper advised for one event therefore ignores the
        /// source's other events.
        /// </summary>
        public void OnValueChanged(enTemperatureStageHeatShieldCode value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The target value is forwarded unchanged. It is dropped when this helper was advised for
        /// a different event.
        /// </summary>
        public void OnTargetValueChanged(enTemperatureStageHeatShieldCode value) {
            if ((this.m_OnTargetValueChangedDelegate != null)) {
                this.m_OnTargetValueChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// Takes no argument, matching the parameterless OnFinished delegate that the provider
        /// stores.
        /// </summary>
        public void OnFinished() {
            if ((this.m_OnFinishedDelegate != null)) {
                this.m_OnFinishedDelegate();
            }
        }
        
        /// <summary>
        /// The bool is passed straight through. A helper that has no controllable-changed delegate
        /// ignores the call.
        /// </summary>
        public void OnControllableChanged(bool value) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(value);
            }
        }
        
        public void OnAbortableChanged(bool value) {
            if ((this.m_OnAbortableChangedDelegate != null)) {
                this.m_OnAbortableChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The allowed-state and disallowed-state callbacks below follow the same null-checked
        /// pattern, each tied to its own field.
        /// </summary>
        public void OnStateAllowedChanged(enTemperatureStageHeatShieldCode value) {
            if ((this.m_OnStateAllowedChangedDelegate != null)) {
                this.m_OnStateAllowedChangedDelegate(value);
            }
        }
        
        public void OnStateDisallowedChanged(enTemperatureStageHeatShieldCode value) {
            if ((this.m_OnStateDisallowedChangedDelegate != null)) {
                this.m_OnStateDisallowedChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The integer error value is forwarded as received, without mapping or checks.
        /// </summary>
        public void OnError(int value) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(value);
            }
        }
        
        /// <summary>
        /// Forwards the int argument unchanged to m__OnSynchronizedChangedDelegate, the field the
        /// provider's _OnSynchronizedChanged accessor sets.
        /// </summary>
        public void _OnSynchronizedChanged(int value) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates helpers, even though
        /// the class is public. It starts with a zero cookie and no delegates, so a callback before
        /// setup does nothing.
        /// </summary>
        internal ITemperatureStageHeatShieldCodeControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnStateAllowedChangedDelegate = null;
            this.m_OnStateDisallowedChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
        }
    }
    
    /// <summary>
    ///Exposes strongly-typed .NET events that are equivalents
    ///to the events fired by COM sources.
    /// </summary>
    internal sealed class ITemperatureStageHeatShieldCodeControlEvents_EventProvider : ITemperatureStageHeatShieldCodeControlEvents_Event, IDisposable {
        
        /// <summary>
        /// Same role as in the other provider: Init queries this container whenever the provider
        /// has no connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds helpers for all nine events of this source in one list. Removing the last one of
        /// any event releases the connection point.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all nine events; null means no helper is currently advised.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lazy setup as in the other provider, with a different interface identifier. It is
        /// called only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
            // Sixteen bytes that identify the outgoing interface requested from the container.
            // Changing them requests a different connection point.
            System.Guid tmp = new System.Guid(new byte[] {
                        74,
                        23,
                        62,
                        36,
                        123,
                        219,
                        49,
                        65,
                        142,
                        126,
                        141,
                        209,
                        137,
                        250,
                        237,
                        75});
            // A failing lookup throws before either field is set, so the provider stays in its
            // unused state.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pPoint);
            this.m_ConnectionPoint = pPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add advises a separate helper, so the source calls back once per attached handler,
        /// even when the same handler is added twice.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnValueChangedEventHandler OnValueChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    // The cookie comes back from Advise, and the helper is added to the list only
                    // after Advise has succeeded.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The delegate is assigned after Advise. A value-changed callback arriving
                    // between the two calls finds a null field in the helper and is dropped.
                    sinkHelper.m_OnValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    // A null list means nothing is advised, so removing a handler has no effect.
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Helpers advised for the other eight events have a null
                                // value-changed delegate and are skipped. Matching uses
                                // Delegate.Equals, so an equal delegate built anew still matches.
                                if (((helper.m_OnValueChangedDelegate != null) 
                                            && helper.m_OnValueChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count holds the size before RemoveAt. Example: with two
                                    // handlers attached, count is 2, so the connection point stays
                                    // for the one that remains.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        // count was 1, so the list is now empty and the reference
                                        // to the connection point is released.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    // Clearing both fields lets the next add of any event obtain a
                                    // new connection point through Init.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern as OnValueChanged, keyed on m_OnTargetValueChangedDelegate.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the target-value field is set, so this helper forwards just that
                    // callback.
                    sinkHelper.m_OnTargetValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Matches only helpers whose target-value delegate is set and
                                // equal to the value; only the first match is removed.
                                if (((helper.m_OnTargetValueChangedDelegate != null) 
                                            && helper.m_OnTargetValueChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add and remove pattern, for the parameterless OnFinished delegate.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnFinishedEventHandler OnFinished {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The stored delegate takes no arguments, matching the helper's OnFinished
                    // method.
                    sinkHelper.m_OnFinishedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnFinishedDelegate != null) 
                                            && helper.m_OnFinishedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // As in the accessors above, only count == 1 leads to the
                                    // release branch, because count is the size before removal.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern as OnValueChanged, keyed on m_OnControllableChangedDelegate, whose handler
        /// receives a bool.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnControllableChangedEventHandler OnControllableChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnControllableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Unadvises only the first helper whose controllable-changed
                                // delegate equals the value.
                                if (((helper.m_OnControllableChangedDelegate != null) 
                                            && helper.m_OnControllableChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, keyed on m_OnAbortableChangedDelegate, whose handler also receives a bool.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnAbortableChangedEventHandler OnAbortableChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnAbortableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnAbortableChangedDelegate != null) 
                                            && helper.m_OnAbortableChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Other helpers remain, so only this one connection is closed.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, keyed on m_OnStateAllowedChangedDelegate.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStateAllowedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnStateAllowedChangedDelegate != null) 
                                            && helper.m_OnStateAllowedChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, keyed on m_OnStateDisallowedChangedDelegate, which is a separate field
        /// from the allowed-state one, so the two are never confused on remove.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStateDisallowedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnStateDisallowedChangedDelegate != null) 
                                            && helper.m_OnStateDisallowedChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, keyed on m_OnErrorDelegate, whose handler receives an int.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents_OnErrorEventHandler OnError {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnErrorDelegate != null) 
                                            && helper.m_OnErrorDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count still holds the size before this removal, so a value
                                    // of 1 means no other helper is advised for any event.
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, keyed on m__OnSynchronizedChangedDelegate; the event name keeps its
        /// leading underscore.
        /// </summary>
        public event ITemperatureStageHeatShieldCodeControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    ITemperatureStageHeatShieldCodeControlEvents_SinkHelper sinkHelper = new ITemperatureStageHeatShieldCodeControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m__OnSynchronizedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count)) {
                            do {
                                ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper = ((ITemperatureStageHeatShieldCodeControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Only helpers added through _OnSynchronizedChanged carry this
                                // field, so handlers attached to other events are never removed
                                // here.
                                if (((helper.m__OnSynchronizedChangedDelegate != null) 
                                            && helper.m__OnSynchronizedChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count)) {
                                        break;
                                    }
                                    else {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    }
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    // Exits immediately after the single removal, so the stale
                                    // count is never used to index the shortened list.
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Stores the container without any COM call. A wrong type fails the cast here, while null
        /// only fails on the first add.
        /// </summary>
        public ITemperatureStageHeatShieldCodeControlEvents_EventProvider(object pointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pointContainer));
        }
        
        /// <summary>
        /// Remaining sinks are unadvised, the connection point is released and finalization is
        /// suppressed.
        /// </summary>
        public void Dispose() {
            // Same lock as the accessors, so a concurrent add or remove cannot see a half-cleared
            // state.
            lock(this) {
                if ((this.m_ConnectionPoint != null)) {
                    // Unadvises every remaining helper by its cookie, for whichever event it
                    // served; the list itself is not changed while it is enumerated.
                    foreach (ITemperatureStageHeatShieldCodeControlEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Released only after all Unadvise calls, which need the connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs even when nothing was advised, so repeated Dispose calls are harmless.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///Receives the COM source events and forwards each of them
    ///to the delegate attached for it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IPatternPolygonEvents_SinkHelper : IPatternPolygonEvents {
        
        /// <summary>
        /// Set on a helper that forwards error callbacks; it stays null otherwise, and those calls
        /// are then dropped.
        /// </summary>
        public IPatternPolygonEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Counterpart for state-change callbacks, which carry an enPatternState value.
        /// </summary>
        public IPatternPolygonEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        /// <summary>
        /// Cookie from Advise that identifies this helper's connection when it is unadvised. It is
        /// 0 until it is set.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the int error value unchanged when an error delegate is set, and does nothing
        /// otherwise.
        /// </summary>
        public void OnError(int value) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(value);
            }
        }
        
        /// <summary>
        /// Forwards the enPatternState value when a state delegate is set, and otherwise ignores
        /// the callback.
        /// </summary>
        public void OnStateChanged(enPatternState value) {
            if ((this.m_OnStateChangedDelegate != null)) {
                this.m_OnStateChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The constructor is internal: the helper starts with no delegates and a zero cookie, so
        /// it forwards nothing until its fields are set.
        /// </summary>
        internal IPatternPolygonEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangedDelegate = null;
        }
    }
}
