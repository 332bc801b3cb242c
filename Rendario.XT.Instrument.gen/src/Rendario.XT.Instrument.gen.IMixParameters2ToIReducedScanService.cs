#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// 4096 is TypeLibTypeFlags.FDispatchable. Every DispId below must match the server's type
    /// library, because late-bound callers use these numbers, not the member names.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("0F066089-3280-411C-8ABE-029D2668972A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMixParameters2 {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        Rendario.XT.Common.gen.enAcquireMode Type {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Sources {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        // DISPID: 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        Rendario.XT.Common.gen.IMatrix SourceRatio {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            set;
        }
        
        // DISPID: 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        object SourceColorBlack {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            set;
        }
        
        // DISPID: 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object SourceColorWhite {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            set;
        }
        
        // DISPID: 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        Rendario.XT.Common.gen.IVector SourceInverted {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            set;
        }
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("C58F2EB6-DA4E-4AC3-BFCE-955B1289A18A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMixParametersEvents_Event {
    }
    
    /// <summary>
    /// The server calls these methods by DispId. Renumbering them or changing their signatures
    /// breaks the delivery of events.
    /// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, IMixParametersEvents; IMixParametersEvents.cs holds the version its delegates and sink match
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("4ADE6776-0DF6-4E31-91D6-7011D9B47282")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMixParametersEvents {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnTypeChanged(Rendario.XT.Common.gen.enAcquireMode newValue);
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnSourcesChanged();
        
        // DISPID: 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnSourceRatioChanged();
        
        // DISPID: 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnSourceColorBlackChanged(object value);
        
        // DISPID: 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnSourceColorWhiteChanged(object value);
        
        // DISPID: 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnSourceInvertedChanged();
    }
#endif
    
    internal sealed partial class IMixParametersEvents_EventProvider : IMixParametersEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs lazily on the first add, and again after the last handler of any kind is removed,
        /// because that removal sets the connection point back to null. The GUID bytes must
        /// identify the outgoing interface that the container publishes. FindConnectionPoint throws
        /// if the container has no matching point.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Guid(byte[]) reads the first three groups little-endian, so these bytes are not in
            // the order of the printed GUID text. Keep them exactly as they are.
            System.Guid g = new System.Guid(new byte[] {
                        118,
                        103,
                        222,
                        74,
                        246,
                        13,
                        49,
                        78,
                        145,
                        214,
                        112,
                        17,
                        217,
                        180,
                        114,
                        130});
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            // One list serves every event kind in this provider. Each entry is a sink helper that
            // carries a single delegate and its own cookie.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a new sink, so adding the same handler twice creates two connections,
        /// and the handler then runs twice per event. Locking on this serialises add and remove
        /// with the lazy Init and the teardown.
        /// </summary>
        public void add_OnTypeChanged(IMixParametersEvents_OnTypeChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMixParametersEvents_SinkHelper helper = new IMixParametersEvents_SinkHelper();
                System.Int32 cookie = 0;
                // Advise runs before the delegate is stored. If the server fires during this gap,
                // the sink sees a null delegate and drops the call. If Advise throws, nothing is
                // added to the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle that Unadvise accepts, so it must be kept with the
                // helper that owns it.
                helper.m_dwCookie = cookie;
                helper.m_OnTypeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes at most one sink: the first one whose delegate of this kind equals the handler.
        /// A handler that was never added, a null handler, or a call before any add does nothing.
        /// </summary>
        public void remove_OnTypeChanged(IMixParametersEvents_OnTypeChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is taken before removal. The value 1 below therefore means the
                    // list held only the sink being removed, whatever its event kind.
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IMixParametersEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IMixParametersEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only this event's delegate field is compared. Sinks created for
                            // other events of the same provider keep this field null and are
                            // skipped.
                            if (((helper.m_OnTypeChangedDelegate != null) 
                                        && ((bool)(helper.m_OnTypeChangedDelegate.Equals(handler))))) {
                                // The helper is taken out of the list before Unadvise. If Unadvise
                                // throws, the sink is no longer tracked here.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other sinks, of any event kind, still use the shared connection
                                // point, so it stays open.
                                if ((1 < cnt)) {
                                    break;
                                }
                                // This was the last sink. Releasing the RCW and nulling both
                                // fields makes the next add call Init and look up the connection
                                // point again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnSourcesChanged(IMixParametersEvents_OnSourcesChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMixParametersEvents_SinkHelper helper = new IMixParametersEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSourcesChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSourcesChanged(IMixParametersEvents_OnSourcesChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IMixParametersEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IMixParametersEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnSourcesChangedDelegate != null) 
                                        && ((bool)(helper.m_OnSourcesChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnSourceRatioChanged(IMixParametersEvents_OnSourceRatioChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMixParametersEvents_SinkHelper helper = new IMixParametersEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSourceRatioChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSourceRatioChanged(IMixParametersEvents_OnSourceRatioChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IMixParametersEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IMixParametersEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnSourceRatioChangedDelegate != null) 
                                        && ((bool)(helper.m_OnSourceRatioChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnSourceColorBlackChanged(IMixParametersEvents_OnSourceColorBlackChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMixParametersEvents_SinkHelper helper = new IMixParametersEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSourceColorBlackChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSourceColorBlackChanged(IMixParametersEvents_OnSourceColorBlackChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IMixParametersEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IMixParametersEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnSourceColorBlackChangedDelegate != null) 
                                        && ((bool)(helper.m_OnSourceColorBlackChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnSourceColorWhiteChanged(IMixParametersEvents_OnSourceColorWhiteChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMixParametersEvents_SinkHelper helper = new IMixParametersEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSourceColorWhiteChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSourceColorWhiteChanged(IMixParametersEvents_OnSourceColorWhiteChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IMixParametersEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IMixParametersEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnSourceColorWhiteChangedDelegate != null) 
                                        && ((bool)(helper.m_OnSourceColorWhiteChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnSourceInvertedChanged(IMixParametersEvents_OnSourceInvertedChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMixParametersEvents_SinkHelper helper = new IMixParametersEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSourceInvertedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSourceInvertedChanged(IMixParametersEvents_OnSourceInvertedChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IMixParametersEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IMixParametersEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnSourceInvertedChangedDelegate != null) 
                                        && ((bool)(helper.m_OnSourceInvertedChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        /// <summary>
        /// Takes the event source as an object and casts it to IConnectionPointContainer, so the
        /// cast throws InvalidCastException here, at construction, if the source exposes no
        /// connection points. Nothing touches the COM server until the first handler is added.
        /// </summary>
        public IMixParametersEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IMixParametersEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
    /// One sink object per subscription. The COM server calls it through the connection point, and
    /// it forwards the call only to the single delegate that was set.
    /// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, another version of IMixParametersEvents_SinkHelper (no arguments, enAcquireMode); IMixParametersEvents_SinkHelper.cs matches the delegates
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMixParametersEvents_SinkHelper : IMixParametersEvents {
        
        public IMixParametersEvents_OnTypeChangedEventHandler m_OnTypeChangedDelegate;
        
        public IMixParametersEvents_OnSourcesChangedEventHandler m_OnSourcesChangedDelegate;
        
        public IMixParametersEvents_OnSourceRatioChangedEventHandler m_OnSourceRatioChangedDelegate;
        
        public IMixParametersEvents_OnSourceColorBlackChangedEventHandler m_OnSourceColorBlackChangedDelegate;
        
        public IMixParametersEvents_OnSourceColorWhiteChangedEventHandler m_OnSourceColorWhiteChangedDelegate;
        
        public IMixParametersEvents_OnSourceInvertedChangedEventHandler m_OnSourceInvertedChangedDelegate;
        
        /// <summary>
        /// This value is valid only after Advise returns. The value 0 means the sink was never
        /// advised.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Events whose delegate field is null are ignored. This happens for every event kind
        /// except the one this helper was created for.
        /// </summary>
        public void OnTypeChanged(Rendario.XT.Common.gen.enAcquireMode newValue) {
            if ((this.m_OnTypeChangedDelegate != null)) {
                this.m_OnTypeChangedDelegate(newValue);
                return;
            }
        }
        
        public void OnSourcesChanged() {
            if ((this.m_OnSourcesChangedDelegate != null)) {
                this.m_OnSourcesChangedDelegate();
                return;
            }
        }
        
        public void OnSourceRatioChanged() {
            if ((this.m_OnSourceRatioChangedDelegate != null)) {
                this.m_OnSourceRatioChangedDelegate();
                return;
            }
        }
        
        public void OnSourceColorBlackChanged(object value) {
            if ((this.m_OnSourceColorBlackChangedDelegate != null)) {
                this.m_OnSourceColorBlackChangedDelegate(value);
                return;
            }
        }
        
        public void OnSourceColorWhiteChanged(object value) {
            if ((this.m_OnSourceColorWhiteChangedDelegate != null)) {
                this.m_OnSourceColorWhiteChangedDelegate(value);
                return;
            }
        }
        
        public void OnSourceInvertedChanged() {
            if ((this.m_OnSourceInvertedChangedDelegate != null)) {
                this.m_OnSourceInvertedChangedDelegate();
                return;
            }
        }
        
        internal IMixParametersEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnTypeChangedDelegate = null;
            this.m_OnSourcesChangedDelegate = null;
            this.m_OnSourceRatioChangedDelegate = null;
            this.m_OnSourceColorBlackChangedDelegate = null;
            this.m_OnSourceColorWhiteChangedDelegate = null;
            this.m_OnSourceInvertedChangedDelegate = null;
        }
    }
#endif
    
    /// <summary>
    /// 4160 is FDispatchable combined with FDual.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("77B2E72E-1ECC-4098-9C55-E479AF143F3E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHolder2Events {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnValueChanged(string value);
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnAccessibleChanged(Rendario.XT.Common.gen.enAccessType newValue);
    }
    
    /// <summary>
    /// The interface is empty. Events reach subscribers only through the add_ and remove_ methods
    /// of the provider.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("82E65DDC-FA13-359E-8C1F-9A06DFED7A64")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHolder2Events_Event {
    }
    
    internal sealed partial class IHolder2Events_EventProvider : IHolder2Events_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid g = new System.Guid(new byte[] {
                        46,
                        231,
                        178,
                        119,
                        204,
                        30,
                        152,
                        64,
                        156,
                        85,
                        228,
                        121,
                        175,
                        20,
                        63,
                        62});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The pattern is the same as the other providers: a lazy Init, one sink per handler, and
        /// teardown once the last sink of any kind is removed.
        /// </summary>
        public void add_OnValueChanged(IHolder2Events_OnValueChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHolder2Events_SinkHelper helper = new IHolder2Events_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Only the first sink whose OnValueChanged delegate equals the handler is removed.
        /// </summary>
        public void remove_OnValueChanged(IHolder2Events_OnValueChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IHolder2Events_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IHolder2Events_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnValueChangedDelegate != null) 
                                        && ((bool)(helper.m_OnValueChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other sinks of either event kind still depend on the shared
                                // connection point.
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnAccessibleChanged(IHolder2Events_OnAccessibleChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHolder2Events_SinkHelper helper = new IHolder2Events_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAccessibleChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnAccessibleChanged(IHolder2Events_OnAccessibleChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IHolder2Events_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IHolder2Events_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnAccessibleChangedDelegate != null) 
                                        && ((bool)(helper.m_OnAccessibleChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public IHolder2Events_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IHolder2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IHolder2Events_SinkHelper : IHolder2Events {
        
        public IHolder2Events_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public IHolder2Events_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate;
        
        public int m_dwCookie;
        
        public void OnValueChanged(string value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(value);
                return;
            }
        }
        
        public void OnAccessibleChanged(Rendario.XT.Common.gen.enAccessType newValue) {
            if ((this.m_OnAccessibleChangedDelegate != null)) {
                this.m_OnAccessibleChangedDelegate(newValue);
                return;
            }
        }
        
        internal IHolder2Events_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnAccessibleChangedDelegate = null;
        }
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("D0D0A0F6-F087-4486-A3AA-69BBE479ED17")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IColorSemContextEvents {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void EngineReplaced(string path);
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ContextInvalidated();
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("82E65DDC-FA13-359E-8C1F-9A06DFED7A64")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorSemContextEvents_Event {
    }
    
    internal sealed partial class IColorSemContextEvents_EventProvider : IColorSemContextEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid g = new System.Guid(new byte[] {
                        246,
                        160,
                        208,
                        208,
                        135,
                        240,
                        134,
                        68,
                        163,
                        170,
                        105,
                        187,
                        228,
                        121,
                        237,
                        23});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add advises its own sink. Duplicate handlers cause duplicate callbacks.
        /// </summary>
        public void add_EngineReplaced(IColorSemContextEvents_EngineReplacedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IColorSemContextEvents_SinkHelper helper = new IColorSemContextEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EngineReplacedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removing the only remaining sink releases the connection point, and the next add runs
        /// Init again.
        /// </summary>
        public void remove_EngineReplaced(IColorSemContextEvents_EngineReplacedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IColorSemContextEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IColorSemContextEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_EngineReplacedDelegate != null) 
                                        && ((bool)(helper.m_EngineReplacedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_ContextInvalidated(IColorSemContextEvents_ContextInvalidatedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IColorSemContextEvents_SinkHelper helper = new IColorSemContextEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ContextInvalidatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_ContextInvalidated(IColorSemContextEvents_ContextInvalidatedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    IColorSemContextEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((IColorSemContextEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ContextInvalidatedDelegate != null) 
                                        && ((bool)(helper.m_ContextInvalidatedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public IColorSemContextEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IColorSemContextEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IColorSemContextEvents_SinkHelper : IColorSemContextEvents {
        
        public IColorSemContextEvents_EngineReplacedEventHandler m_EngineReplacedDelegate;
        
        public IColorSemContextEvents_ContextInvalidatedEventHandler m_ContextInvalidatedDelegate;
        
        public int m_dwCookie;
        
        public void EngineReplaced(string path) {
            if ((this.m_EngineReplacedDelegate != null)) {
                this.m_EngineReplacedDelegate(path);
                return;
            }
        }
        
        public void ContextInvalidated() {
            if ((this.m_ContextInvalidatedDelegate != null)) {
                this.m_ContextInvalidatedDelegate();
                return;
            }
        }
        
        internal IColorSemContextEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_EngineReplacedDelegate = null;
            this.m_ContextInvalidatedDelegate = null;
        }
    }
    
    /// <summary>
    /// The data-item properties have getters only. The ramp mode and the start-temperature flag are
    /// the only members here that callers can set.
    /// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, another version of ITemperatureStageProfile (IID 5B46DFBB-...); TemperatureStageProfileClass implements the one in ITemperatureStageProfile.cs
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("5B46DFBB-80E9-3BA3-9583-F17ABDEE2BC9")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITemperatureStageProfile {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem ProfileStartTemperature {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem ProfileEndTemperature {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        // DISPID: 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem ProfileTemperatureRampRate {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        
        // DISPID: 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem ProfileDuration {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }
        
        // DISPID: 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        Rendario.XT.Common.gen.enTemperatureRampMode ProfileTemperatureRampMode {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            set;
        }
        
        // DISPID: 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool ProfileIncludeStartTemperature {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            set;
        }
        
        // DISPID: 7
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem HoldingEndTemperature {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }
        
        // DISPID: 8
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem HoldingDuration {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
        }
        
        // DISPID: 9
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        Rendario.XT.Common.gen.ITemperatureStageProfileDataItem HoldingTemperatureFluctuation {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
        }
        
        // DISPID: 10
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void ProfileStartEvaluationTimes();
        
        // DISPID: 11
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void ProfileStopEvaluationTimes();
        
        // DISPID: 12
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void HoldingStartEvaluationTimes();
        
        // DISPID: 13
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void HoldingStopEvaluationTimes();
        
        // DISPID: 14
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void Clear();
        
        // DISPID: 15
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        Rendario.XT.Common.gen.enAccessType Accessible {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            get;
        }
    }
#endif
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("FB48DF9B-6666-4A5A-AFD2-0DBAE3065BC6")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITemperatureStageProfileEvents {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnTemperatureStageProfileChanged();
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnTemperatureStageProfileTimesChanged();
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("4A97A7C7-DB86-33BC-B36B-2D969C81DD0B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITemperatureStageProfileEvents_Event {
    }
    
    internal sealed partial class ITemperatureStageProfileEvents_EventProvider : ITemperatureStageProfileEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid g = new System.Guid(new byte[] {
                        155,
                        223,
                        72,
                        251,
                        102,
                        102,
                        90,
                        74,
                        175,
                        210,
                        13,
                        186,
                        227,
                        6,
                        91,
                        198});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add advises its own sink. Duplicate handlers cause duplicate callbacks.
        /// </summary>
        public void add_OnTemperatureStageProfileChanged(ITemperatureStageProfileEvents_OnTemperatureStageProfileChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITemperatureStageProfileEvents_SinkHelper helper = new ITemperatureStageProfileEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnTemperatureStageProfileChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Only the first matching sink is removed. Removing the only remaining sink releases the
        /// connection point.
        /// </summary>
        public void remove_OnTemperatureStageProfileChanged(ITemperatureStageProfileEvents_OnTemperatureStageProfileChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    ITemperatureStageProfileEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((ITemperatureStageProfileEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnTemperatureStageProfileChangedDelegate != null) 
                                        && ((bool)(helper.m_OnTemperatureStageProfileChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public void add_OnTemperatureStageProfileTimesChanged(ITemperatureStageProfileEvents_OnTemperatureStageProfileTimesChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITemperatureStageProfileEvents_SinkHelper helper = new ITemperatureStageProfileEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnTemperatureStageProfileTimesChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnTemperatureStageProfileTimesChanged(ITemperatureStageProfileEvents_OnTemperatureStageProfileTimesChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 cnt = this.m_aEventSinkHelpers.Count;
                    System.Int32 index = 0;
                    ITemperatureStageProfileEvents_SinkHelper helper = null;
                    if ((0 < cnt)) {
                        do  {
                            helper = ((ITemperatureStageProfileEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnTemperatureStageProfileTimesChangedDelegate != null) 
                                        && ((bool)(helper.m_OnTemperatureStageProfileTimesChangedDelegate.Equals(handler))))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
        }
        
        public ITemperatureStageProfileEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (ITemperatureStageProfileEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ITemperatureStageProfileEvents_SinkHelper : ITemperatureStageProfileEvents {
        
        public ITemperatureStageProfileEvents_OnTemperatureStageProfileChangedEventHandler m_OnTemperatureStageProfileChangedDelegate;
        
        public ITemperatureStageProfileEvents_OnTemperatureStageProfileTimesChangedEventHandler m_OnTemperatureStageProfileTimesChangedDelegate;
        
        public int m_dwCookie;
        
        public void OnTemperatureStageProfileChanged() {
            if ((this.m_OnTemperatureStageProfileChangedDelegate != null)) {
                this.m_OnTemperatureStageProfileChangedDelegate();
                return;
            }
        }
        
        public void OnTemperatureStageProfileTimesChanged() {
            if ((this.m_OnTemperatureStageProfileTimesChangedDelegate != null)) {
                this.m_OnTemperatureStageProfileTimesChangedDelegate();
                return;
            }
        }
        
        internal ITemperatureStageProfileEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnTemperatureStageProfileChangedDelegate = null;
            this.m_OnTemperatureStageProfileTimesChangedDelegate = null;
        }
    }
    
    /// <summary>
    /// These methods take no arguments and return nothing, so any failure reaches the caller only
    /// as a COM exception.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("136D91BB-9BB6-3FC8-8168-3D4A6FC84950")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReducedScanService {
        
        // DISPID: 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Start();
        
        // DISPID: 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Stop();
        
        // DISPID: 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void LinePause();
        
        // DISPID: 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void LineContinue();
        
        // DISPID: 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void FrameRest();
        
        // DISPID: 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void FrameContinue();
    }
}
