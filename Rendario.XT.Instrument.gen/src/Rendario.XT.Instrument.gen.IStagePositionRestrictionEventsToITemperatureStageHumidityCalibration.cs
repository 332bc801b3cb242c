/*
 * Declares managed bindings to COM interfaces for stage position restrictions and limits, system
 * and node status, a sample holder selector, a TLD detector, temperature-stage bias presets and
 * heat-shield codes, and humidity calibration, plus delegate types that repeat the signatures of
 * the event methods. Every interface carries ComImport, so the runtime forwards each call to a COM
 * object and no managed body exists. IUnknown-based and dual interfaces are called through vtable
 * slots taken from declaration order, while dispatch-only interfaces are reached through IDispatch
 * by DispId alone. Each Control interface sets a target state, and an events interface with
 * matching DispIds reports value, target, permission, completion and error changes for it. Warning
 * 1591 (missing XML documentation on public members) is switched off for the whole file and
 * restored after the namespace closes.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen {
    
    
    /// <summary>
    /// Dispatch-only interface, so calls arrive through IDispatch::Invoke keyed by DispIds 100 and
    /// 101 rather than by position; reordering the two members changes nothing, but changing either
    /// DispId breaks the match with the COM side.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("7753D098-292A-49A0-A852-5B515451A6FC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IStagePositionRestrictionEvents {
        
        /// <summary>
        /// Carries no arguments, so a receiver learns only that the event fired, identified solely
        /// by DispId 100.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        void GeometryChanged();

        /// <summary>
        /// Through IDispatch the flag travels as a VARIANT_BOOL, which the interop layer converts
        /// to a managed bool before the handler sees it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        void ActiveChanged(bool isActive);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM type export, so it exists only for managed
    /// code; its empty parameter list matches GeometryChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IStagePositionRestrictionEvents_GeometryChangedEventHandler();
    
    /// <summary>
    /// Same shape as ActiveChanged, one bool, so a handler can be passed straight through from the
    /// event method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IStagePositionRestrictionEvents_ActiveChangedEventHandler(bool isActive);
    
    /// <summary>
    /// IUnknown-based, so each method is a fixed vtable slot after QueryInterface, AddRef and
    /// Release: GetCurrentLimits is slot 3 and GetLimitsForPosition slot 4. Swapping the two
    /// declarations would call the other native method with no error at the call site.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("704BBD89-F5E1-42DA-9296-539EA69BA3B7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IStageRestrictionLimits {
        
        /// <summary>
        /// Without PreserveSig the native method returns an HRESULT and hands PositionLimits back
        /// through a trailing retval pointer; interop returns that value and turns a failing
        /// HRESULT into an exception. The name is marshaled as a BSTR and marked In only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        PositionLimits GetCurrentLimits([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string restrictionName);

        /// <summary>
        /// Same call path as GetCurrentLimits with one more In argument, the Position to evaluate;
        /// it sits in slot 4, so it must stay second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        PositionLimits GetLimitsForPosition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string restrictionName, [System.Runtime.InteropServices.InAttribute()] Position forPosition);
    }
    
    /// <summary>
    /// Dispatch-only with a single callback at DispId 372; that number, not its place in the
    /// interface, is what links it to the caller.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("181E718C-B78F-46BB-8616-9D413FF8ECAB")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IStageRestrictionLimitsEvents {
        
        /// <summary>
        /// Both arguments are marked In, the name as a BSTR and the limits as PositionLimits, and
        /// the delegate below repeats exactly these attributes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(372)]
        void StageRestrictionLimitsChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string restrictionName, [System.Runtime.InteropServices.InAttribute()] PositionLimits limits);
    }
    
    /// <summary>
    /// Signature copies the marshaling attributes of StageRestrictionLimitsChanged so a handler of
    /// this type fits that method one to one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IStageRestrictionLimitsEvents_StageRestrictionLimitsChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string restrictionName, [System.Runtime.InteropServices.InAttribute()] PositionLimits limits);
    
    /// <summary>
    /// No InterfaceType attribute means the default, dual, which agrees with the FDual flag:
    /// callers may use IDispatch or the vtable. The vtable starts after the three IUnknown and four
    /// IDispatch methods, so GetReason is slot 7 and GetEnumerator slot 8.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("593EBC14-77DF-45BE-9A87-E1D0D6B635F3")]
    public interface IStatusNode : System.Collections.IEnumerable {
        
        /// <summary>
        /// Both strings come back through out BSTR parameters; interop converts each BSTR to a
        /// managed string and frees the native copy. A failing HRESULT throws and leaves both
        /// outputs unset for the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void GetReason([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string reasonForUser, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string reasonForService);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; EnumeratorToEnumVariantMarshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works on the node. The new keyword hides
        /// IEnumerable.GetEnumerator so this declaration owns the COM slot, and elements arrive as
        /// object, so callers must cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// IUnknown-based with a single method, which therefore occupies vtable slot 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EC04D517-E82E-4047-B414-CDAAF3AE2F29")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStemSampleHolderSelector {
        
        /// <summary>
        /// The holder is chosen by name, passed In as a BSTR; which names are accepted is up to the
        /// COM object, and a refusal reported as a failing HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHolder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string holderName);
    }
    
    /// <summary>
    /// DefaultMember names OnHolderChanged, which carries DispId 0 (DISPID_VALUE, the default
    /// member); the attribute and the id must be renamed or renumbered together.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("39E685E5-937C-483B-858D-363553FF40FF")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("OnHolderChanged")]
    public interface IStemSampleHolderSelectorEvents {
        
        /// <summary>
        /// Parameterless, so the receiver must query the selector for the new holder if it needs
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        void OnHolderChanged();
    }
    
    /// <summary>
    /// Managed-only handler type with the same empty signature as OnHolderChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IStemSampleHolderSelectorEvents_OnHolderChangedEventHandler();
    
    /// <summary>
    /// Dual like IStatusNode; its only own member is the enumerator, so GetEnumerator sits in
    /// vtable slot 7.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("E39A5E84-8444-4EE6-92B6-229008E02CE7")]
    public interface ISystemStatus : System.Collections.IEnumerable {
        
        /// <summary>
        /// Same DISPID_NEWENUM pattern as IStatusNode: foreach yields untyped elements that the
        /// caller casts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// OnNodeStatusChanged holds DispId 0 and is named by DefaultMember, so it is the default
    /// member of this dispatch interface; OnNodeReasonChanged answers at DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("25165D69-5F80-4B86-8A62-2A39DA9624F1")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("OnNodeStatusChanged")]
    public interface ISystemStatusEvents {
        
        /// <summary>
        /// NodeId names the affected node and Status carries its new ModuleStatus, both marked In;
        /// which ids exist is decided by the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        void OnNodeStatusChanged([System.Runtime.InteropServices.InAttribute()] int NodeId, [System.Runtime.InteropServices.InAttribute()] ModuleStatus Status);

        /// <summary>
        /// Only the node id arrives; no reason text is passed, so a handler must read the reason
        /// separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnNodeReasonChanged([System.Runtime.InteropServices.InAttribute()] int NodeId);
    }
    
    /// <summary>
    /// Mirrors OnNodeStatusChanged, including the In markings, so handlers can be forwarded
    /// unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISystemStatusEvents_OnNodeStatusChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int NodeId, [System.Runtime.InteropServices.InAttribute()] ModuleStatus Status);
    
    /// <summary>
    /// Mirrors OnNodeReasonChanged with a single int.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISystemStatusEvents_OnNodeReasonChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int NodeId);
    
    /// <summary>
    /// Dual interface deriving from IDetector; its five getters use DispIds 20 to 24 and return
    /// results through out parameters instead of properties.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C95E9F38-584D-4FE7-8FC9-F3E12885B4BF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITLD : IDetector {
        
        /// <summary>
        /// The out value is a ControlItemFloat marshaled as a COM interface pointer, so the caller
        /// receives a wrapper around a COM object rather than a plain number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void ScintillatorVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Scintillator);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void SuctionTubeVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat SuctionTube);

        /// <summary>
        /// Unlike the voltage getters, the default comes back as a plain double copied into the out
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void DefaultSuctionTubeVoltage(out double DefaultSuctionTube);

        /// <summary>
        /// Same pattern as ScintillatorVoltage: an interface-typed ControlItemFloat at DispId 23.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void MirrorVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Mirror);

        /// <summary>
        /// Plain double out parameter at DispId 24, paired with MirrorVoltage as
        /// DefaultSuctionTubeVoltage is with SuctionTubeVoltage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void DefaultMirrorVoltage(out double DefaultMirror);
    }
    
    /// <summary>
    /// Repeats ITLD's five methods with new and the same DispIds ahead of its own two, because a
    /// ComImport interface builds its vtable only from members it declares itself; dropping or
    /// reordering the repeats would shift StageBiasVoltage and DefaultStageBiasVoltage into the
    /// wrong slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("70052B18-203A-4ED9-9E2B-25D723F8BF04")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITLD3 : ITLD {
        
        /// <summary>
        /// DispId 20 matches ITLD.ScintillatorVoltage, so late-bound callers reach the same member
        /// through either interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        new void ScintillatorVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Scintillator);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        new void SuctionTubeVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat SuctionTube);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        new void DefaultSuctionTubeVoltage(out double DefaultSuctionTube);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        new void MirrorVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Mirror);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        new void DefaultMirrorVoltage(out double DefaultMirror);

        /// <summary>
        /// The two additions use DispIds 30 and 31 and must stay after the five repeated members,
        /// since their vtable position depends on that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void StageBiasVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat StageBias);

        /// <summary>
        /// Plain double out parameter, mirroring the other Default getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void DefaultStageBiasVoltage(out double DefaultStageBias);
    }
    
    /// <summary>
    /// Dual collection of enTemperatureStageBiasPreset values: enumerator, indexer, Count and three
    /// name/state lookups. In vtable order these take slots 7 to 12, GetEnumerator first and
    /// get_NameByState last.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6D7BF101-0F85-4766-A8D9-16248295DD59")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITemperatureStageBiasPreset : System.Collections.IEnumerable {
        
        /// <summary>
        /// DISPID_NEWENUM enumerator; each element arrives as object and must be cast to the enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound clients can index the
        /// object directly; the valid range of Index is set by the COM object, with Count giving
        /// the number of entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        enTemperatureStageBiasPreset this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }

        /// <summary>
        /// Read-only; only a getter is declared, at DispId 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        /// <summary>
        /// SpecialName marks this as an accessor of a parameterized property, which C# cannot
        /// declare, so C# code calls get_StateByName as an ordinary method with a BSTR name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        enTemperatureStageBiasPreset get_StateByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Tests whether the given state belongs to this collection; the result travels as a
        /// VARIANT_BOOL and arrives as bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool get_IsStateMember([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);

        /// <summary>
        /// Reverse lookup of get_StateByName: the state goes in and its name comes back as a BSTR
        /// converted to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_NameByState([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);
    }
    
    /// <summary>
    /// Dual interface with one method, SetTargetValue, at DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7A022EF3-B109-417B-9831-B998D8C3732D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITemperatureStageBiasPresetControl {
        
        /// <summary>
        /// Omitting CallType passes enCallTypeAsynchronous; C# bakes default values into each call
        /// site, so changing this default only affects callers once they are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetTargetValue([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeAsynchronous);
    }
    
    /// <summary>
    /// Nine callbacks declared out of numeric DispId order (4, 5, 9, 2, 3, 6, 7, 8, 1); IDispatch
    /// matches by id, so order is free but every id must stay as is.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8DBB4A69-1350-4A45-8F76-4FD5A1110ADD")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITemperatureStageBiasPresetControlEvents {
        
        /// <summary>
        /// Receives the state now in effect, at DispId 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnValueChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);

        /// <summary>
        /// Receives the newly requested target state, at DispId 5, separately from the value event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnTargetValueChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);

        /// <summary>
        /// No arguments at DispId 9; only the fact of the call is reported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void OnFinished();

        /// <summary>
        /// One bool whose meaning follows the method name; it arrives through IDispatch as a
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnControllableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnAbortableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

        /// <summary>
        /// This and OnStateDisallowedChanged each pass one state, at DispIds 6 and 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnStateAllowedChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void OnStateDisallowedChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);

        /// <summary>
        /// UnmanagedType.Error marks the int as an HRESULT, so failure codes have the high bit set
        /// and read as negative numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void OnError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

        /// <summary>
        /// Sits at DispId 1 and carries an int rather than a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] int Value);
    }
    
    /// <summary>
    /// Each delegate from here to the end of this group mirrors one method of
    /// ITemperatureStageBiasPresetControlEvents, parameters and marshaling attributes included.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);
    
    /// <summary>
    /// Parameterless, matching OnFinished.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageBiasPreset State);
    
    /// <summary>
    /// Keeps UnmanagedType.Error so the HRESULT meaning of Error is preserved in the handler
    /// signature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    
    /// <summary>
    /// The double underscore comes from joining the interface name with the method name
    /// _OnSynchronizedChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int Value);
    
    /// <summary>
    /// Same shape, DispIds and slot order as ITemperatureStageBiasPreset, but over
    /// enTemperatureStageHeatShieldCode; a change to one layout has to be matched in the other only
    /// if the COM side changes both.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00E6DE1C-CB95-49C7-BE5B-4F90E301527C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITemperatureStageHeatShieldCode : System.Collections.IEnumerable {
        
        /// <summary>
        /// DISPID_NEWENUM enumerator yielding untyped elements to cast to
        /// enTemperatureStageHeatShieldCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Default member through DispId 0; Count gives the number of entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        enTemperatureStageHeatShieldCode this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        /// <summary>
        /// Called as a plain method from C#, since SpecialName marks a parameterized property
        /// accessor that C# cannot express.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        enTemperatureStageHeatShieldCode get_StateByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool get_IsStateMember([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);

        /// <summary>
        /// Returns the name of a heat-shield code as a BSTR converted to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_NameByState([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);
    }
    
    /// <summary>
    /// Dual control interface whose single method takes a heat-shield code.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("7D4FADE0-331D-4015-AB0C-ADCFC64894F1")]
    public interface ITemperatureStageHeatShieldCodeControl {
        
        /// <summary>
        /// As with the bias preset control, omitting CallType passes enCallTypeAsynchronous, fixed
        /// at each call site when compiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetTargetValue([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeAsynchronous);
    }
    
    /// <summary>
    /// Uses the same nine DispIds as ITemperatureStageBiasPresetControlEvents with the code enum in
    /// place of the preset enum.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("243E174A-DB7B-4131-8E7E-8DD189FAED4B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITemperatureStageHeatShieldCodeControlEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnValueChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnTargetValueChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void OnFinished();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnControllableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnAbortableChanged([System.Runtime.InteropServices.InAttribute()] bool Value);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnStateAllowedChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void OnStateDisallowedChanged([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);

        /// <summary>
        /// The int is an HRESULT, as marked by UnmanagedType.Error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void OnError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] int Value);
    }
    
    /// <summary>
    /// Delegates from here to the end of this group mirror
    /// ITemperatureStageHeatShieldCodeControlEvents one method each.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnFinishedEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnStateAllowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnStateDisallowedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enTemperatureStageHeatShieldCode State);
    
    /// <summary>
    /// Retains the HRESULT marshaling of the event method's Error argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITemperatureStageHeatShieldCodeControlEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int Value);
    
    /// <summary>
    /// IUnknown-based, so Calibrate, Restore, GetOffset and SetOffset take vtable slots 3 to 6 in
    /// that order and must not be reordered.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("8766281E-1D80-4093-9EF5-F5F812293D8D")]
    public interface ITemperatureStageHumidityCalibration {
        
        /// <summary>
        /// Both doubles are passed In by value; a failing HRESULT from the COM object surfaces as
        /// an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Calibrate([System.Runtime.InteropServices.InAttribute()] double dTemperature, [System.Runtime.InteropServices.InAttribute()] double dPressure);
        
        /// <summary>
        /// Takes no arguments; like the other methods here it reports failure only through its
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Restore();
        
        /// <summary>
        /// Returns the offset through an out double that interop copies back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetOffset(out double dOffset);
        
        /// <summary>
        /// Counterpart of GetOffset, passing the value In by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetOffset([System.Runtime.InteropServices.InAttribute()] double dOffset);
    }
}
#pragma warning restore 1591
