/*
 * Declares the managed view of a COM automation library so that .NET code can call its objects.
 * Interfaces with ComImport and GUIDs map onto COM interfaces. Classes whose members are extern
 * InternalCall have no managed bodies, so the runtime-callable wrapper forwards each call to the
 * COM object. Notifications travel the other way: dispinterfaces such as IActionEvents describe
 * the sink the COM side calls, ComSourceInterfaces ties a class to its sink, and the
 * ComVisible(false) delegates are the handler types for the matching .NET events. Strings cross as
 * BSTR, objects as VARIANT or interface pointers, and multi-part results as out parameters. The
 * runtime binds by GUID, DispId and, for vtable interfaces, member order rather than by name, so
 * each of these must match the COM side.
 */
namespace Rendario.XT.Common.gen
{
    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch, so the COM side calls these members through
    /// IDispatch::Invoke by DispId, and TypeLibType 4096 is the FDispatchable flag. Renumbering a
    /// DispId stops that callback from reaching its handler, while member order here does not
    /// matter.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(2)]
    [global::System.Runtime.InteropServices.GuidAttribute("1558192E-684D-4F95-B4C5-B251EDCC6ECD")]
    public interface IAccessControlEvents
    {
        /// <summary>
        /// DispId 1 carries the new controllable flag as a bool. Handlers of
        /// IAccessControlEvents_OnControllableChangedEventHandler receive that same bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnControllableChanged([global::System.Runtime.InteropServices.In] bool Controllable);
    }

    /// <summary>
    /// The parameter list mirrors OnControllableChanged exactly, so the runtime can forward the
    /// sink call's bool straight to the delegate. ComVisible(false) keeps the delegate out of any
    /// type library exported from this assembly.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAccessControlEvents_OnControllableChangedEventHandler(
                [global::System.Runtime.InteropServices.In] bool Controllable
    );

    /// <summary>
    /// TypeLibType 4160 is FDispatchable plus FDual. With no InterfaceTypeAttribute, a ComImport
    /// interface defaults to dual, so calls go through vtable slots assigned in declaration order.
    /// Inserting, removing or reordering members here, including the properties, shifts the slots
    /// and sends calls to the wrong COM method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    [global::System.Runtime.InteropServices.GuidAttribute("A68E17F4-CF3C-4DD1-881C-D54CBB3B1057")]
    public interface IAction
    {
        /// <summary>
        /// CallType uses the same enCallType enum that the control items' SetTargetValue accepts.
        /// There it defaults to synchronous, but here the caller must always pass a value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void Start([global::System.Runtime.InteropServices.In] enCallType CallType);
        
        /// <summary>
        /// DispId 5. IsAbortable is the matching query, and OnAbortableChanged in IActionEvents
        /// reports when that flag flips.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void Abort();
        
        /// <summary>
        /// Cancel has its own DispId, readiness flag (IsCancellable) and completion callback
        /// (OnCancelled), separate from those of Abort.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        void Cancel();

        // The action state and settings, as the instrument library's actions implement IAction
        // (CompleteFrameActionClass, SmartGrabFrameActionClass).
        bool IsStartable { get; }
        /// <summary>
        /// These three flags each have a change callback in IActionEvents (OnStartableChanged,
        /// OnCancellableChanged, OnAbortableChanged), so a caller can keep a cached copy current
        /// from events instead of polling.
        /// </summary>
        bool IsCancellable { get; }
        bool IsAbortable { get; }
        /// <summary>
        /// The BStr return marshalling converts the COM BSTR into a new managed string on each
        /// read.
        /// </summary>
        string Name { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// OnStateChanged in IActionEvents delivers the same enActionState type when it changes.
        /// </summary>
        enActionState State { get; }
        /// <summary>
        /// Returned as an interface pointer (UnmanagedType.Interface), which the runtime wraps in a
        /// managed object before handing it back.
        /// </summary>
        Conditions Conditions { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Uses the same interface-pointer marshalling as Conditions.
        /// </summary>
        Parameters Parameters { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read-only double. OnTimeoutChanged reports a replacement value of the same type.
        /// </summary>
        double TimeOutTime { get; }
        /// <summary>
        /// Read-only double. IActionEvents declares no change callback for it, so a caller must
        /// read it again to see a new value.
        /// </summary>
        double ExpectedExecutionTime { get; }
        /// <summary>
        /// Read-only int. OnProgressChanged passes an int of the same type, so a handler can update
        /// a cached copy.
        /// </summary>
        int Progress { get; }
        /// <summary>
        /// Write-only: the property declares a setter and no getter, so the current value cannot be
        /// read back through IAction. The control item classes instead declare a
        /// Get/SetMaximumNumberOfEvents method pair.
        /// </summary>
        int MaximumEventsPerSecond { [param: global::System.Runtime.InteropServices.In] set; }
    }

    /// <summary>
    /// Action notifications, called by the COM side through IDispatch with DispIds 1 to 11. A .NET
    /// handler attached through the matching event fires only if the DispId here matches the one
    /// the COM object invokes.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(4096)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(2)]
    [global::System.Runtime.InteropServices.GuidAttribute("9077A1D2-FA2E-42A4-8592-57F3E7A6C6E7")]
    public interface IActionEvents
    {
        /// <summary>
        /// Receives the new enActionState. IAction.State reads the same kind of value on demand.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnStateChanged([global::System.Runtime.InteropServices.In] enActionState enValue);

        /// <summary>
        /// This bool corresponds to IAction.IsStartable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnStartableChanged([global::System.Runtime.InteropServices.In] bool bValue);

        /// <summary>
        /// This bool corresponds to IAction.IsCancellable, and
        /// IActionEvents_OnCancellableChangedEventHandler carries it to .NET handlers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnCancellableChanged([global::System.Runtime.InteropServices.In] bool bValue);

        /// <summary>
        /// This bool corresponds to IAction.IsAbortable, and
        /// IActionEvents_OnAbortableChangedEventHandler carries it to .NET handlers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnAbortableChanged([global::System.Runtime.InteropServices.In] bool bValue);

        /// <summary>
        /// The new timeout arrives as a double, the same type IAction.TimeOutTime returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnTimeoutChanged([global::System.Runtime.InteropServices.In] double dNewTimeOut);

        /// <summary>
        /// The int argument has the same type as IAction.Progress.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnProgressChanged([global::System.Runtime.InteropServices.In] int lPercentage);

        /// <summary>
        /// Takes no arguments. Error, cancel and abort outcomes use their own callbacks (DispIds 8,
        /// 9 and 10).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        void OnFinished();

        /// <summary>
        /// UnmanagedType.Error marks the int as an HRESULT, so the handler gets the raw code rather
        /// than an exception. A failure HRESULT has its top bit set and therefore arrives as a
        /// negative int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        void OnError([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

        /// <summary>
        /// Takes no arguments, like OnFinished and OnAborted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        void OnCancelled();

        /// <summary>
        /// IActionEvents_OnAbortedEventHandler is parameterless to match this sink method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        void OnAborted();

        /// <summary>
        /// IAction declares no property for this flag, so this callback is the only way this code
        /// learns its value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        void OnSynchronizedChanged([global::System.Runtime.InteropServices.In] bool bValue);
    }

    /// <summary>
    /// Takes a single bool, matching OnAbortableChanged, so the runtime can forward the sink
    /// argument directly.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IActionEvents_OnAbortableChangedEventHandler(
                [global::System.Runtime.InteropServices.In] bool bValue
    );

    /// <summary>
    /// Has no parameters, matching OnAborted.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IActionEvents_OnAbortedEventHandler();

    /// <summary>
    /// Takes a single bool, matching OnCancellableChanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IActionEvents_OnCancellableChangedEventHandler(
                [global::System.Runtime.InteropServices.In] bool bValue
    );

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("4BAE51D9-A0A9-487D-B8A2-1240E371B09E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemBooleanEvents\0\0")]
    [global::System.Reflection.DefaultMemberAttribute("Value")]
    public partial class ControlItemBooleanClass : global::System.Object, IControlItemBoolean, ControlItemBoolean, IControlItemBooleanEvents_Event, IControlItem
    {
        /// <summary>
        /// ClassInterfaceType.None means no automatic class interface is generated, so these
        /// members are reached on the class or through its listed interfaces. ComSourceInterfaces
        /// wires IControlItemBooleanEvents to the events of IControlItemBooleanEvents_Event. The
        /// optional CallType defaults to enCallTypeSynchronous, and C# copies that default into
        /// each call site at compile time, so changing it here affects a caller only after that
        /// caller is recompiled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetTargetValue([global::System.Runtime.InteropServices.In] bool TargetValue, [global::System.Runtime.InteropServices.In] enCallType CallType = enCallType.enCallTypeSynchronous);

        /// <summary>
        /// The name comes back as a BSTR and is converted to a new managed string on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();

        /// <summary>
        /// This shares its name with Object.GetType and hides it. On a variable typed as this
        /// class, GetType() returns enControlItemType, so cast to object first to get the
        /// System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern enControlItemType GetType();

        /// <summary>
        /// Each Is* query is a separate cross-boundary call, so two consecutive calls can return
        /// different values if the COM object changes state between them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsControllable();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsChanging();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAbortable();

        /// <summary>
        /// Returns the value as int. The paired setter below takes it as an argument named
        /// NumberOfEventsPerSecond.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetMaximumNumberOfEvents();

        /// <summary>
        /// This is the write half of the pair read by GetMaximumNumberOfEvents. The value is passed
        /// as a plain int with no call type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMaximumNumberOfEvents([global::System.Runtime.InteropServices.In] int NumberOfEventsPerSecond);

        /// <summary>
        /// Both timing queries return doubles and take no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetExpectedChangeTime();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetTimeOutTime();

        /// <summary>
        /// IsAbortable is the matching query on this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("461E6B55-4361-4009-8784-FA57563EFFBD")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemFloatEvents\0\0")]
    [global::System.Reflection.DefaultMemberAttribute("Value")]
    public partial class ControlItemFloatClass : global::System.Object, IControlItemFloat, ControlItemFloat, IControlItemFloatEvents_Event, IControlItem, IConnectionPointContainer
    {
        /// <summary>
        /// Besides its event interface, this class lists IConnectionPointContainer, so a sink can
        /// also be attached manually through FindConnectionPoint and Advise. Here SetTargetValue is
        /// DispId 3, not 2 as on the boolean item. The parameter named enCallType shares its type's
        /// name, which C# allows.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetTargetValue([global::System.Runtime.InteropServices.In] double Value, [global::System.Runtime.InteropServices.In] enCallType enCallType = enCallType.enCallTypeSynchronous);

        /// <summary>
        /// Returns both bounds in one call through out parameters, minimum first then maximum.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void GetLogicalLimits(out double Minimum, out double Maximum);

        /// <summary>
        /// Has the same shape as GetLogicalLimits but a separate DispId (7). This code does not
        /// relate the two ranges to each other.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void GetPhysicalLimits(out double Minimum, out double Maximum);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();

        /// <summary>
        /// Like the boolean item, this hides Object.GetType; cast to object to get the System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern enControlItemType GetType();

        /// <summary>
        /// Returns a bool that is read from the COM object on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsControllable();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsChanging();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAbortable();

        /// <summary>
        /// Together with the setter below, this is the method-pair form of IAction's write-only
        /// MaximumEventsPerSecond.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetMaximumNumberOfEvents();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMaximumNumberOfEvents([global::System.Runtime.InteropServices.In] int NumberOfEventsPerSecond);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetExpectedChangeTime();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetTimeOutTime();

        /// <summary>
        /// Takes no arguments. IsAbortable is the matching query.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Abort();

        /// <summary>
        /// This is the standard IConnectionPointContainer method. It returns an enumerator over
        /// every connection point the object exposes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnumConnectionPoints([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);

        /// <summary>
        /// riid is passed by reference because the COM signature takes a pointer to an IID. Pass
        /// the IID of an outgoing interface to receive its IConnectionPoint, then call Advise on
        /// that to register a sink. Under the standard contract an unsupported IID fails with an
        /// HRESULT, which the runtime turns into an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FindConnectionPoint([global::System.Runtime.InteropServices.In] ref global::System.Guid riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IConnectionPoint ppCP);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("14A420C7-9DFA-4E9C-8C01-2833B3883C08")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemFloatPairEvents\0\0")]
    [global::System.Reflection.DefaultMemberAttribute("GetValue")]
    public partial class ControlItemFloatPairClass : global::System.Object, IControlItemFloatPair, ControlItemFloatPair, IControlItemFloatPairEvents_Event, IControlItem
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE and matches DefaultMember("GetValue"), so late-bound callers
        /// that use the default member reach this method. Both coordinates come back together
        /// through out parameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern void GetValue(out double X, out double Y);

        /// <summary>
        /// Value, target value and measured value are three separate reads (DispIds 0, 1 and 2).
        /// Each returns one X, Y pair in a single call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void GetTargetValue(out double X, out double Y);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void GetMeasuredValue(out double X, out double Y);

        /// <summary>
        /// Both axes are set in one call and share one call type, which defaults to synchronous.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetTargetValue([global::System.Runtime.InteropServices.In] double X, [global::System.Runtime.InteropServices.In] double Y, [global::System.Runtime.InteropServices.In] enCallType enCallType = enCallType.enCallTypeSynchronous);

        /// <summary>
        /// Returns one value per axis through out parameters, X first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void GetSensitivity(out double X, out double Y);

        /// <summary>
        /// The four out values come in the order MinimumX, MinimumY, MaximumX, MaximumY, with both
        /// minimums before both maximums rather than per axis. For example, the first two outputs
        /// form the lower corner (minX, minY) and the last two form the upper corner.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void GetLogicalLimits(out double MinimumX, out double MinimumY, out double MaximumX, out double MaximumY);

        /// <summary>
        /// Uses the same four-value ordering as GetLogicalLimits: both minimums first, then both
        /// maximums.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void GetPhysicalLimits(out double MinimumX, out double MinimumY, out double MaximumX, out double MaximumY);

        /// <summary>
        /// This getter and the setter below form a pair that handles both axes together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void GetHysteresis(out double X, out double Y);

        /// <summary>
        /// Takes plain double inputs and, unlike SetTargetValue, no call type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SetHysteresis([global::System.Runtime.InteropServices.In] double X, [global::System.Runtime.InteropServices.In] double Y);

        /// <summary>
        /// Takes a candidate X, Y pair with no call type and returns a bool. The COM object decides
        /// what the test checks.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern bool TestTargetValue([global::System.Runtime.InteropServices.In] double X, [global::System.Runtime.InteropServices.In] double Y);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();

        /// <summary>
        /// Hides Object.GetType here as well; cast to object to get the System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern enControlItemType GetType();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsControllable();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsChanging();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAbortable();

        /// <summary>
        /// This is the same event-limit getter and setter pair that the other control item classes
        /// declare.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetMaximumNumberOfEvents();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMaximumNumberOfEvents([global::System.Runtime.InteropServices.In] int NumberOfEventsPerSecond);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetExpectedChangeTime();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetTimeOutTime();

        /// <summary>
        /// Takes no arguments. IsAbortable is the matching query.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("B7DB09ED-4402-4F64-9190-4F814822E68D")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemFloatPairEvents\0\0")]
    [global::System.Reflection.DefaultMemberAttribute("GetValue")]
    public partial class ControlItemFloatPairExClass : global::System.Object, IControlItemFloatPairEx, ControlItemFloatPairEx, IControlItemFloatPairEvents_Event
    {
        /// <summary>
        /// This class lists the pair interfaces and IControlItemFloatPairEvents_Event but not
        /// IControlItem. It declares only the ten pair members, with the same DispIds as
        /// ControlItemFloatPairClass, and shares that class's event source interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern void GetValue(out double X, out double Y);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void GetTargetValue(out double X, out double Y);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void GetMeasuredValue(out double X, out double Y);

        /// <summary>
        /// As on ControlItemFloatPairClass, both axes are set in one call with a synchronous
        /// default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetTargetValue([global::System.Runtime.InteropServices.In] double X, [global::System.Runtime.InteropServices.In] double Y, [global::System.Runtime.InteropServices.In] enCallType enCallType = enCallType.enCallTypeSynchronous);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void GetSensitivity(out double X, out double Y);

        /// <summary>
        /// Uses the same output ordering as the non-Ex class: MinimumX, MinimumY, then MaximumX,
        /// MaximumY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void GetLogicalLimits(out double MinimumX, out double MinimumY, out double MaximumX, out double MaximumY);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void GetPhysicalLimits(out double MinimumX, out double MinimumY, out double MaximumX, out double MaximumY);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void GetHysteresis(out double X, out double Y);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SetHysteresis([global::System.Runtime.InteropServices.In] double X, [global::System.Runtime.InteropServices.In] double Y);

        /// <summary>
        /// Returns a bool for the candidate X, Y pair. This is the last of the pair members
        /// declared on this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern bool TestTargetValue([global::System.Runtime.InteropServices.In] double X, [global::System.Runtime.InteropServices.In] double Y);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("88B7671D-D75B-404C-86EB-C533EA9BE816")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemIntegerEvents\0\0")]
    [global::System.Reflection.DefaultMemberAttribute("Value")]
    public partial class ControlItemIntegerClass : global::System.Object, IControlItemInteger, ControlItemInteger, IControlItemIntegerEvents_Event, IControlItem
    {
        /// <summary>
        /// The integer item takes an int target, and its limits are also ints. Its DispIds (2, 4
        /// and 5) differ from those of the float item (3, 6 and 7).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetTargetValue([global::System.Runtime.InteropServices.In] int Value, [global::System.Runtime.InteropServices.In] enCallType enCallType = enCallType.enCallTypeSynchronous);

        /// <summary>
        /// Returns the int bounds through out parameters, minimum first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void GetLogicalLimits(out int Minimum, out int Maximum);

        /// <summary>
        /// Has the same shape as GetLogicalLimits, and the two ranges are read separately.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void GetPhysicalLimits(out int Minimum, out int Maximum);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();

        /// <summary>
        /// Hides Object.GetType like the other control items; cast to object to get the
        /// System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern enControlItemType GetType();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsControllable();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsChanging();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAbortable();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetMaximumNumberOfEvents();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMaximumNumberOfEvents([global::System.Runtime.InteropServices.In] int NumberOfEventsPerSecond);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetExpectedChangeTime();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetTimeOutTime();

        /// <summary>
        /// Takes no arguments. IsAbortable is the matching query.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
    }

    /// <summary>
    /// TypeLibType 2 is FCanCreate. For a ComImport class, new RendarioCollectionClass() makes the
    /// runtime create the COM object from this class GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [global::System.Runtime.InteropServices.GuidAttribute("D2296D34-0660-4543-95A5-DFCD19C99E6A")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RendarioCollectionClass : global::System.Object, IRendarioCollection, RendarioCollection, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0xfffffffc is -4, DISPID_NEWENUM. The custom marshaler wraps the returned COM
        /// enumerator as a managed IEnumerator, so foreach over the class walks the COM collection,
        /// with each element arriving as an object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(unchecked((int)0xfffffffc))]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The result is marshalled as a VARIANT (UnmanagedType.Struct on object), so the caller
        /// must cast it to the type it expects.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern object ItemByName([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);

        /// <summary>
        /// Stores Item under strName, passing the item as a VARIANT. The name is the same key that
        /// ItemByName and Remove take.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Add([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strName, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);

        /// <summary>
        /// Removes by name, using the same key that Add stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);

        /// <summary>
        /// Maps an int index to a stored name, which can then be passed to ItemByName or Remove.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern string Name([global::System.Runtime.InteropServices.In] int nIndex);
    }

    /// <summary>
    /// Also FCanCreate. Both IRendarioObjectmodelObject and IRendarioObjectmodelObject2 declare a
    /// GetObject with this signature. The public method serves calls made on the class, and the
    /// explicit implementation further down serves calls made through IRendarioObjectmodelObject2.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [global::System.Runtime.InteropServices.GuidAttribute("0DAA81A9-5956-48B8-9F6C-75727BFBDB91")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RendarioObjectmodelObjectClass : global::System.Object, IRendarioObjectmodelObject, RendarioObjectmodelObject, IRendarioObjectmodelObject2
    {
        /// <summary>
        /// Returns a raw IUnknown wrapped as object, so the caller casts it to the interface it
        /// needs. GetObjectQI instead asks for a specific interface in the same call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetObject([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName);

        /// <summary>
        /// riid names the interface to query for. For example, typeof(IAction).GUID gives the GUID
        /// in IAction's GuidAttribute. The result is still typed as object and must be cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetObjectQI([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName, [global::System.Runtime.InteropServices.In] ref global::System.Guid riid);

        /// <summary>
        /// This Try form reports the outcome as its bool result and returns the object through
        /// ppObject, marshalled as IUnknown.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool TryGetObject([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppObject);

        /// <summary>
        /// Explicit implementation, so it is reachable only through an IRendarioObjectmodelObject2
        /// reference, not on the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        extern object IRendarioObjectmodelObject2.GetObject([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName);

        /// <summary>
        /// Name exists only through IRendarioObjectmodelObject2. It is read-only, with a getter and
        /// no setter.
        /// </summary>
        extern string IRendarioObjectmodelObject2.Name
        {
            // InternalCall and the BStr return marshalling sit on the getter because these
            // attributes apply to the accessor method, not to the property.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Same enumerator marshalling as RendarioCollectionClass. The class does not list
        /// IEnumerable, so call this method directly rather than relying on foreach.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("BF2B2642-69F2-4AEE-80B8-86487CA9262A")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IHintEvents\0\0")]
    public partial class HintClass : global::System.Object, IHint, Hint, IHintEvents_Event
    {
        /// <summary>
        /// Returns three values in one call: a module ID string, an int hint ID and a VARIANT
        /// holding the parameters, which the caller must cast. The @ prefix is needed because
        /// params is a C# keyword. ComSourceInterfaces ties this class to IHintEvents.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void GetHint([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string moduleID, out int hintID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object @params);
    }
}
