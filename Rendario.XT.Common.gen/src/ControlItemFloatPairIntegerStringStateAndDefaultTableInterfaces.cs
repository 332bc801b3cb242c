/*
 * Declares the managed COM interop surface for three kinds of control item: a pair of doubles, an
 * integer, and a string state. Each kind has outbound event interfaces and matching delegates, and
 * IUnknown-based interfaces report default values for a pair and for one- and two-dimensional
 * tables. Callers set targets with SetTargetValue and read current, measured, limit, sensitivity
 * and hysteresis figures through out parameters. Change notices flow the other way: the native
 * object invokes a sink's events interface by DispId, and each delegate repeats one event method's
 * parameter list. Because the runtime binds these interfaces by vtable slot or DispId, member
 * order and DispId values must match the native object.
 */
namespace Rendario.XT.Common.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Has no InterfaceTypeAttribute, so the runtime treats it as dual, and TypeLibType 4160 is
    /// FDispatchable plus FDual. Early-bound calls use vtable slots in declaration order, while
    /// late-bound calls use DispIds, so neither may change. DefaultMember names GetValue, which
    /// carries DispId 0, the default member for late-bound callers. Every getter returns its
    /// figures through out parameters. The limit methods write MinimumX, MinimumY, MaximumX,
    /// MaximumY in that order, so a call with (a, b, c, d) puts both minimums in a and b.
    /// SetTargetValue's enCallTypeSynchronous default is a constant compiled into each caller's
    /// call site.
    /// </summary>
    [DefaultMemberAttribute("GetValue")]
    [GuidAttribute("AF2BA40F-7376-4531-A131-91BFFD310C4B")]
    [ComImport()]
    [TypeLibTypeAttribute(4160)]
    public interface IControlItemFloatPair {
        
        // Methods
        //  #Generated from function : GetValue
        [DispIdAttribute(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetValue(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : GetTargetValue
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetTargetValue(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : GetMeasuredValue
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMeasuredValue(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : SetTargetValue
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTargetValue([InAttribute()] System.Double X, [InAttribute()] System.Double Y, [InAttribute()] Rendario.XT.Common.gen.enCallType enCallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous) ;

        //  #Generated from function : GetSensitivity
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetSensitivity(out System.Double X, out System.Double Y) ;

        //  #Generated from function : GetLogicalLimits
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetLogicalLimits(out System.Double MinimumX, out System.Double MinimumY, out 
                System.Double MaximumX, out System.Double MaximumY) ;
        
        //  #Generated from function : GetPhysicalLimits
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetPhysicalLimits(out System.Double MinimumX, out System.Double MinimumY, out 
                System.Double MaximumX, out System.Double MaximumY) ;

        //  #Generated from function : GetHysteresis
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetHysteresis(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : SetHysteresis
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetHysteresis([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
        
        //  #Generated from function : TestTargetValue
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        System.Boolean TestTargetValue([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
    }
    /// <summary>
    /// Declared ComVisible(false), so it is left out of exported type information. It and the ten
    /// delegates after it each repeat the parameter list of the same-named method on
    /// IControlItemFloatPairEvents, so arguments pass between the two unchanged. This one takes no
    /// arguments, like OnFinished.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnFinishedEventHandler();
    /// <summary>
    /// Carries the new controllable flag as a Boolean, which COM passes as a VARIANT_BOOL through
    /// IDispatch.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnControllableChangedEventHandler([InAttribute()] System.Boolean Controllable);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnAbortableChangedEventHandler([InAttribute()] System.Boolean Abortable);
    /// <summary>
    /// X comes before Y, the same order the float-pair getters use for their out parameters.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnValueChangedEventHandler([InAttribute()] System.Double X, [InAttribute()] System.Double Y);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnTargetValueChangedEventHandler([InAttribute()] System.Double X, [InAttribute()] System.Double Y);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler([InAttribute()] System.Double X, [InAttribute()] System.Double Y);
    /// <summary>
    /// The four limits arrive as both minimums first and then both maximums, matching
    /// GetLogicalLimits rather than grouping by axis.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler([InAttribute()] System.Double MinimumX, [InAttribute()] System.Double MinimumY, [InAttribute()] System.Double MaximumX, [InAttribute()] System.Double MaximumY);
    /// <summary>
    /// The double underscore is the interface prefix followed by the event method's own leading
    /// underscore in _OnHysteresisChanged, so the names pair up only while both keep that
    /// underscore.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents__OnHysteresisChangedEventHandler([InAttribute()] System.Double X, [InAttribute()] System.Double Y);
    /// <summary>
    /// MarshalAs(UnmanagedType.Error) passes the Int32 as an HRESULT-style error code. The handler
    /// gets the raw code and no exception is raised from it.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents_OnErrorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Error)] Int32 Error);
    /// <summary>
    /// Like the hysteresis delegate, this takes its double underscore from the leading underscore
    /// of _OnSynchronizedChanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler([InAttribute()] System.Boolean Synchronized);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemFloatPairEvents__OnSensitivityChangedEventHandler([InAttribute()] System.Double X, [InAttribute()] System.Double Y);
    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch, so the native side reaches a sink only through
    /// IDispatch::Invoke by DispId, and declaration order has no effect on binding. DispIds are not
    /// in declaration order: _OnSynchronizedChanged is 1, OnFinished is 10 and
    /// _OnSensitivityChanged is 11. Match handlers by number, not by position. The eleven methods
    /// use DispIds 1 through 11, each exactly once.
    /// </summary>
    [InterfaceTypeAttribute(2)]
    [GuidAttribute("BD32F072-D28B-4887-A714-487EF7F4FF2C")]
    [ComImport()]
    [TypeLibTypeAttribute(4096)]
    public interface IControlItemFloatPairEvents {
        
        // Methods
        //  #Generated from function : OnFinished
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnFinished() ;
        
        //  #Generated from function : OnControllableChanged
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged([InAttribute()] System.Boolean Controllable) ;
        
        //  #Generated from function : OnAbortableChanged
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAbortableChanged([InAttribute()] System.Boolean Abortable) ;
        
        //  #Generated from function : OnValueChanged
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
        
        //  #Generated from function : OnTargetValueChanged
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
        
        //  #Generated from function : OnMeasuredValueChanged
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnMeasuredValueChanged([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
        
        //  #Generated from function : OnLogicalLimitsChanged
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnLogicalLimitsChanged([InAttribute()] System.Double MinimumX, [InAttribute()] System.Double MinimumY, [InAttribute()] System.Double MaximumX, [InAttribute()] System.Double MaximumY) ;
        
        //  #Generated from function : _OnHysteresisChanged
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnHysteresisChanged([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
        
        //  #Generated from function : OnError
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] Int32 Error) ;
        
        //  #Generated from function : _OnSynchronizedChanged
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([InAttribute()] System.Boolean Synchronized) ;
        
        //  #Generated from function : _OnSensitivityChanged
        [DispIdAttribute(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSensitivityChanged([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
    }
    /// <summary>
    /// Inherits IControlItemFloatPair but redeclares all ten base members with the same DispIds and
    /// order. A ComImport interface does not get its managed base interface's vtable slots, so
    /// these declarations themselves fill this interface's first slots. Removing or reordering one
    /// would shift every slot after it. The members hide the base members of identical signature,
    /// so a call through an IControlItemFloatPairEx reference binds to these declarations. The
    /// optional enCallType default is repeated here, so the two interfaces must keep the same
    /// default.
    /// </summary>
    [DefaultMemberAttribute("GetValue")]
    [GuidAttribute("0A312298-CCB1-4CE4-9D2D-1DC116C12F76")]
    [ComImport()]
    [TypeLibTypeAttribute(4160)]
    public interface IControlItemFloatPairEx : Rendario.XT.Common.gen.IControlItemFloatPair {
        
        // Methods
        //  #Generated from function : GetValue
        [DispIdAttribute(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetValue(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : GetTargetValue
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetTargetValue(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : GetMeasuredValue
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMeasuredValue(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : SetTargetValue
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTargetValue([InAttribute()] System.Double X, [InAttribute()] System.Double Y, [InAttribute()] Rendario.XT.Common.gen.enCallType enCallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous) ;
        
        //  #Generated from function : GetSensitivity
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetSensitivity(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : GetLogicalLimits
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetLogicalLimits(out System.Double MinimumX, out System.Double MinimumY, out 
                System.Double MaximumX, out System.Double MaximumY) ;
        
        //  #Generated from function : GetPhysicalLimits
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetPhysicalLimits(out System.Double MinimumX, out System.Double MinimumY, out 
                System.Double MaximumX, out System.Double MaximumY) ;
        
        //  #Generated from function : GetHysteresis
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetHysteresis(out System.Double X, out System.Double Y) ;
        
        //  #Generated from function : SetHysteresis
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetHysteresis([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
        
        //  #Generated from function : TestTargetValue
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        System.Boolean TestTargetValue([InAttribute()] System.Double X, [InAttribute()] System.Double Y) ;
    }
    /// <summary>
    /// Dispatch-only like IControlItemFloatPairEvents and uses the same eleven names and DispIds,
    /// so DispId n names the same event in both. For example, 7 is OnLogicalLimitsChanged in each.
    /// Every method here takes the same two Int32 values, nEventID and nData, in place of the typed
    /// payload, so the four limit doubles of the typed interface do not appear here.
    /// </summary>
    [InterfaceTypeAttribute(2)]
    [GuidAttribute("EFB1DD4A-60A2-44D6-BB07-AF6B31650C23")]
    [ComImport()]
    [TypeLibTypeAttribute(4096)]
    public interface IControlItemFloatPairFCLEvents {
        
        // Methods
        //  #Generated from function : OnFinished
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnFinished(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnControllableChanged
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnAbortableChanged
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAbortableChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnValueChanged
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnTargetValueChanged
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnMeasuredValueChanged
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnMeasuredValueChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnLogicalLimitsChanged
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnLogicalLimitsChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : _OnHysteresisChanged
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnHysteresisChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnError
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : _OnSynchronizedChanged
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged(System.Int32 nEventID, System.Int32 nData) ;

        //  #Generated from function : _OnSensitivityChanged
        [DispIdAttribute(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSensitivityChanged(System.Int32 nEventID, System.Int32 nData) ;
    }
    /// <summary>
    /// Dual by default, like the float-pair interface, so its three members keep both their vtable
    /// order and their DispIds 2, 4 and 5. SetTargetValue takes one Int32 and the same synchronous
    /// default call type, which is fixed into each caller at compile time. Both limit getters write
    /// Minimum then Maximum, so the first out argument always receives the lower bound.
    /// </summary>
    [DefaultMemberAttribute("Value")]
    [GuidAttribute("99F1102E-1C78-48DA-90A7-E3EF5EEC1697")]
    [ComImport()]
    [TypeLibTypeAttribute(4160)]
    public interface IControlItemInteger {
        
        // Methods
        //  #Generated from function : SetTargetValue
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTargetValue([InAttribute()] System.Int32 Value, [InAttribute()] Rendario.XT.Common.gen.enCallType enCallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous) ;

        //  #Generated from function : GetLogicalLimits
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetLogicalLimits(out System.Int32 Minimum, out System.Int32 Maximum) ;
        
        //  #Generated from function : GetPhysicalLimits
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetPhysicalLimits(out System.Int32 Minimum, out System.Int32 Maximum) ;
    }
    /// <summary>
    /// Together with the seven delegates after it, each repeats the parameter list of the
    /// same-named method on IControlItemIntegerEvents. Like the float-pair delegates, they are
    /// ComVisible(false).
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnFinishedEventHandler();
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnControllableChangedEventHandler([InAttribute()] System.Boolean Controllable);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnAbortableChangedEventHandler([InAttribute()] System.Boolean Abortable);
    /// <summary>
    /// Carries a single Int32 where the float-pair version carries an X and Y pair.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnValueChangedEventHandler([InAttribute()] System.Int32 Value);
    /// <summary>
    /// Despite its name, pValue is an Int32 passed in by value, not a pointer or out parameter.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnTargetValueChangedEventHandler([InAttribute()] System.Int32 pValue);
    /// <summary>
    /// The lower bound comes first, matching the out order of GetLogicalLimits.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler([InAttribute()] System.Int32 Minimum, [InAttribute()] System.Int32 Maximum);
    /// <summary>
    /// Error crosses as an HRESULT-style code through MarshalAs(UnmanagedType.Error) and arrives
    /// unconverted.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents_OnErrorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Error)] Int32 Error);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemIntegerEvents__OnSynchronizedChangedEventHandler([InAttribute()] System.Boolean Synchronized);
    /// <summary>
    /// Dispatch-only, so DispIds decide binding. They run 1 to 8 but do not line up with the
    /// float-pair events: OnFinished is 8 here but 10 there, and OnError is 7 here but 9 there. A
    /// handler table keyed by DispId therefore cannot be shared between the two item kinds.
    /// </summary>
    [InterfaceTypeAttribute(2)]
    [GuidAttribute("79EB6CE3-F8C3-4711-AFFE-DBE13F9DA2DE")]
    [ComImport()]
    [TypeLibTypeAttribute(4096)]
    public interface IControlItemIntegerEvents {
        
        // Methods
        //  #Generated from function : OnFinished
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnFinished() ;
        
        //  #Generated from function : OnControllableChanged
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged([InAttribute()] System.Boolean Controllable) ;
        
        //  #Generated from function : OnAbortableChanged
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAbortableChanged([InAttribute()] System.Boolean Abortable) ;
        
        //  #Generated from function : OnValueChanged
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged([InAttribute()] System.Int32 Value) ;
        
        //  #Generated from function : OnTargetValueChanged
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([InAttribute()] System.Int32 pValue) ;
        
        //  #Generated from function : OnLogicalLimitsChanged
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnLogicalLimitsChanged([InAttribute()] System.Int32 Minimum, [InAttribute()] System.Int32 Maximum) ;
        
        //  #Generated from function : OnError
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] Int32 Error) ;
        
        //  #Generated from function : _OnSynchronizedChanged
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([InAttribute()] System.Boolean Synchronized) ;
    }
    /// <summary>
    /// Each method repeats the name and DispId of its counterpart on IControlItemIntegerEvents but
    /// takes only the Int32 pair nEventID and nData. For example, DispId 8 is OnFinished in both
    /// interfaces.
    /// </summary>
    [InterfaceTypeAttribute(2)]
    [GuidAttribute("1C1AFE8D-C3AE-458D-9319-8F6F50A7A45E")]
    [ComImport()]
    [TypeLibTypeAttribute(4096)]
    public interface IControlItemIntegerFCLEvents {
        
        // Methods
        //  #Generated from function : OnFinished
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnFinished(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnControllableChanged
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnAbortableChanged
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAbortableChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnValueChanged
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnTargetValueChanged
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnLogicalLimitsChanged
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnLogicalLimitsChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnError
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : _OnSynchronizedChanged
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged(System.Int32 nEventID, System.Int32 nData) ;
    }
    /// <summary>
    /// Together with the three delegates after it, each repeats the parameter list of the
    /// same-named method on IControlItemStringStateEvents. State is marshaled explicitly as a BSTR,
    /// matching that event method.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemStringStateEvents_OnStateChangedEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] System.String State);
    [ComVisibleAttribute(false)]
    public delegate void IControlItemStringStateEvents_OnControllableChangedEventHandler([InAttribute()] System.Boolean IsControllable);
    /// <summary>
    /// A managed string array in a COM parameter is marshaled by default as a SAFEARRAY, here
    /// carrying the allowed states.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemStringStateEvents_OnAllowedStatesChangedEventHandler([InAttribute()] System.String[] AllowedStates);
    /// <summary>
    /// Uses the same array marshaling as the allowed-states delegate, but delivers the available
    /// states through a separate event.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IControlItemStringStateEvents_OnAvailableStatesChangedEventHandler([InAttribute()] System.String[] AvailableStates);
    /// <summary>
    /// Dispatch-only, with DispIds 1 to 4 in declaration order. Its payloads differ from the
    /// numeric items: a BSTR state, a Boolean flag, and two string arrays. It has no finished or
    /// error event, unlike the float-pair and integer events interfaces.
    /// </summary>
    [InterfaceTypeAttribute(2)]
    [GuidAttribute("35316296-9786-4413-937C-49B688CFBF26")]
    [ComImport()]
    [TypeLibTypeAttribute(4096)]
    public interface IControlItemStringStateEvents {
        
        // Methods
        //  #Generated from function : OnStateChanged
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateChanged([InAttribute()] [MarshalAs(UnmanagedType.BStr)] System.String State) ;
        
        //  #Generated from function : OnControllableChanged
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged([InAttribute()] System.Boolean IsControllable) ;
        
        //  #Generated from function : OnAllowedStatesChanged
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAllowedStatesChanged([InAttribute()] System.String[] AllowedStates) ;
        
        //  #Generated from function : OnAvailableStatesChanged
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAvailableStatesChanged([InAttribute()] System.String[] AvailableStates) ;
    }
    /// <summary>
    /// Repeats the four names and DispIds of IControlItemStringStateEvents, so DispId 1 is
    /// OnStateChanged in both. Each method takes the two Int32 values nEventID and nData instead of
    /// a string or array.
    /// </summary>
    [InterfaceTypeAttribute(2)]
    [GuidAttribute("CC325EAB-B965-4713-A673-29FE5AA9BE56")]
    [ComImport()]
    [TypeLibTypeAttribute(4096)]
    public interface IControlItemStringStateFCLEvents {
        
        // Methods
        //  #Generated from function : OnStateChanged
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnControllableChanged
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnAllowedStatesChanged
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAllowedStatesChanged(System.Int32 nEventID, System.Int32 nData) ;
        
        //  #Generated from function : OnAvailableStatesChanged
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAvailableStatesChanged(System.Int32 nEventID, System.Int32 nData) ;
    }
    /// <summary>
    /// InterfaceType 1 is InterfaceIsIUnknown and TypeLibType 256 is FOleAutomation, and there are
    /// no DispIds. Calls therefore bind only by vtable slot, with GetDefaultValue in the first slot
    /// after IUnknown's three. Both outputs are written through explicit out parameters, X first
    /// and then Y.
    /// </summary>
    [InterfaceTypeAttribute(1)]
    [GuidAttribute("63D1CA46-41B1-4803-9739-0A9A614CC5F1")]
    [ComImport()]
    [TypeLibTypeAttribute(256)]
    public interface IDefaultFloatPair {
        
        // Methods
        //  #Generated from function : GetDefaultValue
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDefaultValue([OutAttribute()] out System.Double defaultValueX, [OutAttribute()] out System.Double defaultValueY) ;

    }
    /// <summary>
    /// IUnknown-only like IDefaultFloatPair, so GetDefaultValue holds the first custom slot and
    /// ResetToDefault the second. Swapping their declarations would make a call to one run the
    /// other. The interface name encodes the call shape: the first part gives the index count and
    /// the second the output count. Here that means one Int32 index and one double out, so
    /// GetDefaultValue(3, out v) asks for the default at index 3.
    /// </summary>
    [InterfaceTypeAttribute(1)]
    [GuidAttribute("A0FB8657-8C38-4FC9-924E-F1C6ABA6784D")]
    [ComImport()]
    [TypeLibTypeAttribute(256)]
    public interface IDefaultTable1D1D {
        
        // Methods
        //  #Generated from function : GetDefaultValue
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDefaultValue([InAttribute()] System.Int32 Index, [OutAttribute()] out System.Double DefaultValue) ;
        
        //  #Generated from function : ResetToDefault
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResetToDefault() ;
    }
    /// <summary>
    /// Takes one index, like the 1D1D interface, but writes an X and Y pair for that index. The
    /// slot order stays GetDefaultValue then ResetToDefault.
    /// </summary>
    [InterfaceTypeAttribute(1)]
    [GuidAttribute("BC868B83-8FB0-4BEA-90B2-00296BD1B802")]
    [ComImport()]
    [TypeLibTypeAttribute(256)]
    public interface IDefaultTable1D2D {
        
        // Methods
        //  #Generated from function : GetDefaultValue
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDefaultValue([InAttribute()] System.Int32 Index, [OutAttribute()] out System.Double defaultValueX, [OutAttribute()] out System.Double defaultValueY) ;
        
        //  #Generated from function : ResetToDefault
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResetToDefault() ;
    }
    /// <summary>
    /// Takes two indices, IndexI then IndexJ, and writes one double. Swapping the arguments
    /// addresses a different cell unless the two indices are equal.
    /// </summary>
    [InterfaceTypeAttribute(1)]
    [GuidAttribute("436E5C20-BDA3-453F-8731-8ACC0D7D3362")]
    [ComImport()]
    [TypeLibTypeAttribute(256)]
    public interface IDefaultTable2D1D {
        
        // Methods
        //  #Generated from function : GetDefaultValue
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDefaultValue([InAttribute()] System.Int32 IndexI, [InAttribute()] System.Int32 IndexJ, [OutAttribute()] out System.Double DefaultValue) ;
        
        //  #Generated from function : ResetToDefault
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResetToDefault() ;
    }
    /// <summary>
    /// Combines the two-index form with the pair output: IndexI, IndexJ, then defaultValueX and
    /// defaultValueY. As in the other three table interfaces, ResetToDefault takes no arguments and
    /// follows GetDefaultValue in the vtable.
    /// </summary>
    [InterfaceTypeAttribute(1)]
    [GuidAttribute("7453EF25-A8FA-4FC9-A377-4DE8BBFDB2E1")]
    [ComImport()]
    [TypeLibTypeAttribute(256)]
    public interface IDefaultTable2D2D {
        
        // Methods
        //  #Generated from function : GetDefaultValue
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDefaultValue([InAttribute()] System.Int32 IndexI, [InAttribute()] System.Int32 IndexJ, [OutAttribute()] out System.Double defaultValueX, [OutAttribute()] out System.Double defaultValueY) ;
        
        //  #Generated from function : ResetToDefault
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResetToDefault() ;
    }
}
