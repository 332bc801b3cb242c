/*
 * Adapts COM connection-point events to .NET delegates for three event interfaces, and supplies
 * one sink class for a fourth. Each sink helper implements a COM event interface and forwards each
 * callback to the delegate stored in the matching public field, if that field is non-null. Each
 * event provider, built on the COM source object, finds one connection point lazily, on the first
 * add. Every add creates a fresh helper holding just that one delegate, advises it, and keeps the
 * returned cookie. A remove unadvises the first matching helper and releases the connection point
 * once the last helper is gone. All add, remove and dispose work is serialized by locking the
 * provider instance.
 */
#pragma warning disable 1591

namespace Rendario.XT.Common.gen {
    
    
    /// <summary>
    /// COM-visible sink for the condition events. With ClassInterfaceType.None, COM sees only the
    /// implemented event interface. FHidden marks the type as hidden in type-library browsers. One
    /// instance serves one subscription: the provider fills in only one of its two delegate fields,
    /// and the other stays null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IConditionEvents_SinkHelper : Rendario.XT.Common.gen.IConditionEvents {
        
        /// <summary>
        /// Target for OnStateChanged callbacks. It is set by the provider's add_OnStateChanged and
        /// compared by remove_OnStateChanged to find this helper again.
        /// </summary>
        public Rendario.XT.Common.gen.IConditionEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        /// <summary>
        /// Target for _OnSynchronizedChanged callbacks. It is null on helpers created for
        /// OnStateChanged subscriptions, so those helpers ignore this callback.
        /// </summary>
        public Rendario.XT.Common.gen.IConditionEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. Unadvise needs it to detach
        /// exactly this sink and no other.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The COM source calls this on every advised sink. Only a helper whose state delegate was
        /// set passes the call on; helpers made for the other event skip it through the null check.
        /// </summary>
        public void OnStateChanged(bool State) {
            if ((this.m_OnStateChangedDelegate != null)) {
                this.m_OnStateChangedDelegate(State);
            }
        }
        
        /// <summary>
        /// Forwards the synchronized flag the same way. Helpers created for OnStateChanged leave
        /// this delegate null, so they drop the call.
        /// </summary>
        public void _OnSynchronizedChanged(bool State) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(State);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers, and the providers do so on each
        /// add. Everything starts empty; cookie 0 and null delegates stay in place until Advise
        /// returns and the provider assigns the fields.
        /// </summary>
        internal IConditionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
        }
    }
    
    internal sealed partial class IConditionEvents_EventProvider : Rendario.XT.Common.gen.IConditionEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object as passed to the constructor. It is used only by Init to look up the
        /// connection point, which can happen again after the last handler was removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Every helper advised through this provider, for both event kinds together. It is null
        /// before the first add and again after the last remove or after Dispose. The remove
        /// methods take that null to mean there is nothing to detach.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point, found lazily. The add methods treat null as a signal to call Init
        /// first, and Dispose treats null as already released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Resolves the connection point for the condition event interface and starts an empty
        /// helper list. If FindConnectionPoint throws, neither field is assigned, so the next add
        /// calls Init again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes. The resulting ID names the
            // event interface whose connection point is requested.
            System.Guid tmpRef = new System.Guid(new byte[] {
                        22,
                        156,
                        208,
                        102,
                        55,
                        114,
                        219,
                        76,
                        128,
                        218,
                        37,
                        221,
                        138,
                        44,
                        144,
                        44});
            // Asks the container for the connection point that matches that interface ID. The
            // result arrives in tempConnectionPoint.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpRef, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint )(tempConnectionPoint));
            // Made here, alongside the connection point, so both fields become non-null together
            // after a successful Init.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Event add accessor for OnStateChanged. Each call advises a new helper, even when the
        /// same delegate was added before. Adding a delegate twice therefore leaves two sinks, and
        /// each one invokes it.
        /// </summary>
        public void add_OnStateChanged(Rendario.XT.Common.gen.IConditionEvents_OnStateChangedEventHandler value) {
            // Takes the lock on the provider instance; Dispose locks the same object. The finally
            // block releases it even if Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try {
                // The first add, or the first one after the last handler was removed, connects
                // again.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IConditionEvents_SinkHelper helper = new Rendario.XT.Common.gen.IConditionEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper with the COM source. If Advise throws, the helper is never
                // added to the list, and the state stays as it was.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is assigned only after Advise returns. A callback that arrives in
                // between finds the field still null and is dropped.
                helper.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Event remove accessor. It detaches at most one helper: the first one whose state
        /// delegate equals value. A null value, or one that was never added, matches nothing and
        /// changes nothing.
        /// </summary>
        public void remove_OnStateChanged(Rendario.XT.Common.gen.IConditionEvents_OnStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is advised at the moment, either before any add or
                // after teardown, so there is nothing to look for.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is taken before any removal. The loop breaks right after a match,
                    // so the shifted indices left by RemoveAt are never read.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IConditionEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IConditionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers made for the other event have a null state delegate. The null
                        // test skips them before Equals is called.
                        if (((helper.m_OnStateChangedDelegate != null) 
                                    && helper.m_OnStateChangedDelegate.Equals(value))) {
                            // Takes the helper out of the list, then uses the cookie it kept from
                            // Advise to detach its sink from the source.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with cnt 3, removing one match leaves 2 helpers, and the
                            // connection point stays open. Only when cnt was 1, so the list is now
                            // empty, does control go on to teardown.
                            if ((cnt > 1)) {
                                break;
                            }
                            // The last helper is gone. The connection point is released and both
                            // fields are cleared, so the next add runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Add accessor for _OnSynchronizedChanged. It follows the same steps as
        /// add_OnStateChanged, sharing its lock, list and connection point, but fills in the other
        /// delegate field.
        /// </summary>
        public void add__OnSynchronizedChanged(Rendario.XT.Common.gen.IConditionEvents__OnSynchronizedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IConditionEvents_SinkHelper helper = new Rendario.XT.Common.gen.IConditionEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m__OnSynchronizedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose synchronized delegate equals value. Null or unknown
        /// values match nothing.
        /// </summary>
        public void remove__OnSynchronizedChanged(Rendario.XT.Common.gen.IConditionEvents__OnSynchronizedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IConditionEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IConditionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m__OnSynchronizedChangedDelegate != null) 
                                    && helper.m__OnSynchronizedChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // cnt counts helpers for both events. The connection stays open while
                            // any subscription of either kind remains, and it closes only when the
                            // list held just this one helper.
                            if ((cnt > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// The cast fails with InvalidCastException if source does not implement
        /// IConnectionPointContainer. No COM lookup happens until the first add.
        /// </summary>
        public IConditionEvents_EventProvider(object source) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(source));
        }
        
        /// <summary>
        /// Detaches every remaining sink and releases the connection point. Calling it a second
        /// time finds the connection point already null and does nothing.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    // Each helper is unadvised with its own cookie before the connection point
                    // itself is released.
                    foreach (Rendario.XT.Common.gen.IConditionEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock; it tells the garbage collector to skip this object's
            // finalizer.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// COM sink for the integer parameter events: value, limits and accessibility. As with the
    /// condition sink, each instance carries one delegate for one subscription, and its other
    /// delegate fields stay null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IParameterIntegerEvents_SinkHelper : Rendario.XT.Common.gen.IParameterIntegerEvents {
        
        /// <summary>
        /// Set by add_OnValueChanged. It receives the new integer value.
        /// </summary>
        public Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        /// <summary>
        /// Set by add_OnLimitsChanged. It receives the minimum and maximum, in that order.
        /// </summary>
        public Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler m_OnLimitsChangedDelegate;
        
        /// <summary>
        /// Set by add_OnAccessibleChanged. It receives the enAccessType value as given.
        /// </summary>
        public Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate;
        
        /// <summary>
        /// Cookie from Advise, used by the provider to unadvise this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called for every advised sink. Only the helper created for a value-changed subscription
        /// invokes a delegate.
        /// </summary>
        public void OnValueChanged(int newValue) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(newValue);
            }
        }
        
        /// <summary>
        /// Passes both bounds on unchanged. This code does not check their order.
        /// </summary>
        public void OnLimitsChanged(int MinValue, int MaxValue) {
            if ((this.m_OnLimitsChangedDelegate != null)) {
                this.m_OnLimitsChangedDelegate(MinValue, MaxValue);
            }
        }
        
        /// <summary>
        /// Forwards the access type only if this helper was made for accessibility subscriptions.
        /// </summary>
        public void OnAccessibleChanged(Rendario.XT.Common.gen.enAccessType AccessType) {
            if ((this.m_OnAccessibleChangedDelegate != null)) {
                this.m_OnAccessibleChangedDelegate(AccessType);
            }
        }
        
        /// <summary>
        /// Starts with cookie 0 and all three delegates null. The provider assigns the cookie and
        /// exactly one delegate after Advise.
        /// </summary>
        internal IParameterIntegerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnLimitsChangedDelegate = null;
            this.m_OnAccessibleChangedDelegate = null;
        }
    }
    
    internal sealed partial class IParameterIntegerEvents_EventProvider : Rendario.XT.Common.gen.IParameterIntegerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// This provider serves the three integer parameter events through one shared connection
        /// point, helper list and instance lock. Subscriptions to all three events count toward the
        /// last-helper teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lazy lookup as the condition provider, but for the integer parameter event
        /// interface. A failed lookup leaves both fields null so that a later add can retry.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Sixteen bytes form the interface ID for this connection point.
            System.Guid tmpRef = new System.Guid(new byte[] {
                        236,
                        11,
                        41,
                        248,
                        232,
                        159,
                        231,
                        74,
                        170,
                        47,
                        85,
                        32,
                        38,
                        241,
                        73,
                        40});
            // Looks up the connection point for that ID on the source given to the constructor.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpRef, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint )(tempConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises a new helper that carries only the value-changed delegate. Duplicate adds
        /// produce duplicate sinks.
        /// </summary>
        public void add_OnValueChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper helper = new Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnValueChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first helper whose value delegate equals value, then stops looking.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnValueChangedDelegate != null) 
                                    && helper.m_OnValueChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with cnt 2 (one value handler and one limits handler),
                            // removing the value handler leaves one helper, so the connection
                            // stays open.
                            if ((cnt > 1)) {
                                break;
                            }
                            // Reached only when the removed helper was the only one in the list.
                            // Releasing and clearing here makes the next add call Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Same flow as add_OnValueChanged, filling the limits delegate instead.
        /// </summary>
        public void add_OnLimitsChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper helper = new Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLimitsChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers with a non-null limits delegate. A null value never matches.
        /// </summary>
        public void remove_OnLimitsChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnLimitsChangedDelegate != null) 
                                    && helper.m_OnLimitsChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The other event kinds count here too: any helper left in the list
                            // keeps the connection point alive.
                            if ((cnt > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Advises a helper that carries only the accessibility delegate.
        /// </summary>
        public void add_OnAccessibleChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper helper = new Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAccessibleChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one accessibility helper per call. A delegate added twice needs two
        /// removes to go away.
        /// </summary>
        public void remove_OnAccessibleChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnAccessibleChangedDelegate != null) 
                                    && helper.m_OnAccessibleChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                // Breaking right after RemoveAt means the loop never reads past
                                // the shortened list.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Only stores the source; the cast throws InvalidCastException if it is not a
        /// connection-point container.
        /// </summary>
        public IParameterIntegerEvents_EventProvider(object source) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(source));
        }
        
        /// <summary>
        /// Unadvises all helpers of all three kinds, releases the connection point, and clears the
        /// state. A repeated call does nothing.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    // Each cookie is used once here. After the list is cleared, remove calls find
                    // a null list and return.
                    foreach (Rendario.XT.Common.gen.IParameterIntegerEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// COM sink for the interface-list events. One instance per subscription forwards either list
    /// changes or controllable changes, depending on which delegate the provider set.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IInterfaceListEvents_SinkHelper : Rendario.XT.Common.gen.IInterfaceListEvents {
        
        /// <summary>
        /// Set for OnListChanged subscriptions. The callback passes no arguments.
        /// </summary>
        public Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler m_OnListChangedDelegate;
        
        /// <summary>
        /// Set for OnControllableChanged subscriptions. It receives the controllable flag.
        /// </summary>
        public Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        /// <summary>
        /// Cookie from Advise, kept so this exact sink can be unadvised.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The list-changed notification carries no data; the delegate is invoked with no arguments
        /// when present.
        /// </summary>
        public void OnListChanged() {
            if ((this.m_OnListChangedDelegate != null)) {
                this.m_OnListChangedDelegate();
            }
        }
        
        /// <summary>
        /// Forwards the flag only when this helper was made for controllable subscriptions.
        /// </summary>
        public void OnControllableChanged(bool Controllable) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(Controllable);
            }
        }
        
        /// <summary>
        /// Sets a zero cookie and null delegates. The provider fills both in after a successful
        /// Advise.
        /// </summary>
        internal IInterfaceListEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnListChangedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
        }
    }
    
    internal sealed partial class IInterfaceListEvents_EventProvider : Rendario.XT.Common.gen.IInterfaceListEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object for the interface-list events. Init asks it for the connection point on
        /// the first add and again after a full teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the interface-list connection point and starts a new helper list. Both stay null
        /// if the lookup throws.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The 16 bytes passed to Guid(byte[]) form the interface ID requested below.
            System.Guid tmpRef = new System.Guid(new byte[] {
                        209,
                        225,
                        20,
                        13,
                        98,
                        205,
                        87,
                        77,
                        134,
                        24,
                        209,
                        65,
                        156,
                        129,
                        9,
                        125});
            // Looks up the connection point for that interface ID.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpRef, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint )(tempConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Locks, connects if needed, advises a new list-changed helper, and records its cookie
        /// before adding it to the shared list.
        /// </summary>
        public void add_OnListChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper helper = new Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnListChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first helper whose list delegate equals value. Nothing happens when there
        /// is no match or no list.
        /// </summary>
        public void remove_OnListChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnListChangedDelegate != null) 
                                    && helper.m_OnListChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // More than one helper before removal means others still need the
                            // connection point, so it is kept.
                            if ((cnt > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Advises a helper that carries only the controllable delegate, sharing the lock and list
        /// with the list-changed subscriptions.
        /// </summary>
        public void add_OnControllableChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper helper = new Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnControllableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching controllable helper. When it was the only helper, the
        /// connection point is released as well.
        /// </summary>
        public void remove_OnControllableChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1)) {
                        Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper helper = ((Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnControllableChangedDelegate != null) 
                                    && helper.m_OnControllableChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Keeps the source as a connection-point container. Nothing is advised until the first
        /// add.
        /// </summary>
        public IInterfaceListEvents_EventProvider(object source) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(source));
        }
        
        /// <summary>
        /// Unadvises every helper of either kind, releases the connection point, and clears both
        /// fields under the instance lock.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (Rendario.XT.Common.gen.IInterfaceListEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// COM sink for the boolean control-item events, with seven callbacks. Like the other sinks, it
    /// forwards each callback only when the matching delegate field was set, and the cookie
    /// identifies it for Unadvise.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IControlItemBooleanEvents_SinkHelper : Rendario.XT.Common.gen.IControlItemBooleanEvents {
        
        /// <summary>
        /// Invoked by OnFinished with no arguments.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        
        /// <summary>
        /// Receives the controllable flag from OnControllableChanged.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        /// <summary>
        /// Receives the abortable flag from OnAbortableChanged.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        
        /// <summary>
        /// Receives the current boolean value.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        /// <summary>
        /// Receives the target value. It is kept separate from the current value delegate, so each
        /// one has its own subscription.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        
        /// <summary>
        /// Receives the integer error code exactly as the source sends it.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Receives the synchronized flag from _OnSynchronizedChanged.
        /// </summary>
        public Rendario.XT.Common.gen.IControlItemBooleanEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Identifies this sink to IConnectionPoint.Unadvise once Advise has returned it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Every callback in this sink follows the same pattern: a null delegate means this helper
        /// was not made for that event, and the call is dropped.
        /// </summary>
        public void OnFinished() {
            if ((this.m_OnFinishedDelegate != null)) {
                this.m_OnFinishedDelegate();
            }
        }
        
        /// <summary>
        /// Forwards the controllable flag, if a handler is attached.
        /// </summary>
        public void OnControllableChanged(bool Controllable) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(Controllable);
            }
        }
        
        /// <summary>
        /// Forwards the abortable flag, if a handler is attached.
        /// </summary>
        public void OnAbortableChanged(bool Abortable) {
            if ((this.m_OnAbortableChangedDelegate != null)) {
                this.m_OnAbortableChangedDelegate(Abortable);
            }
        }
        
        /// <summary>
        /// Forwards the current value, if a handler is attached.
        /// </summary>
        public void OnValueChanged(bool Value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(Value);
            }
        }
        
        /// <summary>
        /// Forwards the target value, if a handler is attached.
        /// </summary>
        public void OnTargetValueChanged(bool Value) {
            if ((this.m_OnTargetValueChangedDelegate != null)) {
                this.m_OnTargetValueChangedDelegate(Value);
            }
        }
        
        /// <summary>
        /// Passes the error code through without inspecting it.
        /// </summary>
        public void OnError(int Error) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(Error);
            }
        }
        
        /// <summary>
        /// Forwards the synchronized flag, if a handler is attached.
        /// </summary>
        public void _OnSynchronizedChanged(bool Synchronized) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(Synchronized);
            }
        }
        
        /// <summary>
        /// Internal constructor: cookie 0 and all seven delegates null until the owner assigns the
        /// cookie and exactly the delegate it needs.
        /// </summary>
        internal IControlItemBooleanEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
        }
    }
}
#pragma warning restore 1591
