/*
 * Declares managed COM interop wrappers for an instrument-control type library. They are coclass
 * classes whose extern members the runtime forwards to the native COM object, plus the enums and
 * structs that cross that boundary by value. Each class is marked ComImport with a Guid, so
 * constructing one asks COM to create the registered object. ClassInterfaceType.None means callers
 * reach members through the implemented interfaces, and events come from the ComSourceInterfaces
 * list paired with the matching _Event interfaces. Enum numeric values and struct field orders
 * form the binary contract with the native side, so renumbering or reordering them changes what
 * the native code receives.
 */
namespace Rendario.XT.Instrument.gen {
    [global::System.Runtime.InteropServices.GuidAttribute("965CDEB3-65F3-453D-9540-22698C8799DE")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IMessageListEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public partial class MessageListClass : IMessageList, Rendario.XT.Instrument.gen.MessageList, IMessageListEvents_Event, IMessageListManagement, global::System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM, which marks this member as the
        /// collection's enumerator. The custom marshaler wraps the IEnumVARIANT the native object
        /// returns in a managed IEnumerator, which is what lets foreach over a MessageListClass
        /// work through the IEnumerable it implements. Removing either attribute breaks
        /// enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Like every method in these classes, this has no managed body. extern together with
        /// MethodImplOptions.InternalCall makes the runtime route the call through the COM interop
        /// layer to the native object. By default a failing HRESULT from the native side surfaces
        /// as a managed exception rather than a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Empty();
        
        /// <summary>
        /// The get_ prefix with SpecialNameAttribute marks a COM indexed property getter. C# cannot
        /// declare named indexed properties, so it appears as a method taking the ID. The returned
        /// native interface pointer is wrapped in a runtime callable wrapper typed as MessageEntry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.XT.Instrument.gen.MessageEntry get_ItemByID([global::System.Runtime.InteropServices.InAttribute()] int ID);
        
        /// <summary>
        /// The three strings cross as BSTRs. UnmanagedType.Error makes hr travel as an HRESULT
        /// rather than as a plain integer. The int result is produced natively and handed back
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddMessageEntry([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.enMessageListEntryType Type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SourceName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfaceName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Error)] int hr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// nID is passed straight through with no managed check, so any rules about its range or
        /// existence are applied on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RetractMessageEntry([global::System.Runtime.InteropServices.InAttribute()] int nID);
        
        /// <summary>
        /// Differs from AddMessageEntry in what it carries: two key strings, originatorKey and
        /// messageKey, take the place of the source name, interface name and description. The Type
        /// and hr arguments are marshaled the same way as in AddMessageEntry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddLocalizedMessageEntry([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.enMessageListEntryType Type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string originatorKey, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string messageKey, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Error)] int hr);
    }
    
    /// <summary>
    /// Per-source settings are exposed as getter/setter pairs. Within each pair both halves carry
    /// the same DispId, which is how COM ties a get and a put to one property. When adding or
    /// editing a pair, keep the DispIds matched.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("05D2D783-EDC2-42B1-BD36-ECA0C05AB2B6")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IMixParametersEvents\0\0")]
    public class MixParametersClass : IMixParameters, Rendario.XT.Instrument.gen.MixParameters, IMixParametersEvents_Event {
        /// <summary>
        /// Source is an int index forwarded unchecked; what counts as a valid source is decided
        /// natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_SourceRatio([global::System.Runtime.InteropServices.InAttribute()] int Source);
        
        /// <summary>
        /// Shares DispId 6 with get_SourceRatio. The index comes first and the new value last,
        /// matching the COM put-accessor parameter order, so swapping Source and Ratio would
        /// misroute both values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SourceRatio([global::System.Runtime.InteropServices.InAttribute()] int Source, [global::System.Runtime.InteropServices.InAttribute()] double Ratio);
        
        /// <summary>
        /// Returns an int for the indexed source; the getter and setter of this pair share DispId
        /// 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_SourceColorBlack([global::System.Runtime.InteropServices.InAttribute()] int Source);
        
        /// <summary>
        /// Shares DispId 7 with get_SourceColorBlack; the index precedes the value as in every
        /// setter of this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SourceColorBlack([global::System.Runtime.InteropServices.InAttribute()] int Source, [global::System.Runtime.InteropServices.InAttribute()] int ColorBlack);
        
        /// <summary>
        /// Same indexed getter pattern under DispId 8, returning an int per source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_SourceColorWhite([global::System.Runtime.InteropServices.InAttribute()] int Source);
        
        /// <summary>
        /// Shares DispId 8 with get_SourceColorWhite; the index comes before the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SourceColorWhite([global::System.Runtime.InteropServices.InAttribute()] int Source, [global::System.Runtime.InteropServices.InAttribute()] int ColorWhite);
        
        /// <summary>
        /// The value travels as a plain int rather than a bool, so no VARIANT_BOOL conversion is
        /// applied in either direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_SourceInverted([global::System.Runtime.InteropServices.InAttribute()] int Source);
        
        /// <summary>
        /// Shares DispId 9 with get_SourceInverted; Inverted is sent as an int exactly as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SourceInverted([global::System.Runtime.InteropServices.InAttribute()] int Source, [global::System.Runtime.InteropServices.InAttribute()] int Inverted);
    }
    
    /// <summary>
    /// Plain sequential values 0 to 2, not bit flags, so members are compared for equality rather
    /// than combined. A default-initialized ModuleStatus is ModuleStatusUnavailable.
    /// </summary>
    public enum ModuleStatus : int {
        
        ModuleStatusUnavailable = 0,
        
        ModuleStatusAvailable = 1,
        
        ModuleStatusLimited = 2,
    }
    
    /// <summary>
    /// Sequential layout with Pack=8 fixes the fields in declared order with alignment capped at 8
    /// bytes. This is what lets the struct be copied to and from the matching native structure, and
    /// reordering or inserting fields would shift every later offset.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct MoveParameters {
        
        public Coordinates toPosition;
        
        /// <summary>
        /// Despite sharing its name with the type of toPosition, this field holds a
        /// CoordinateSystemType value.
        /// </summary>
        public CoordinateSystemType Coordinates;
        
        public CoordinateMask mask;
        
        public NavigationViewType forView;
    }
    
    /// <summary>
    /// Unlike the other classes here, this one lists no ComSourceInterfaces, so it declares no
    /// event source. Both lookups hand back MultiGisUnit interfaces, the type that
    /// MultiGisUnitClass implements.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("68E3A59C-463B-4564-AE44-9D52872C2397")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class MultiGisClass : IMultiGis, Rendario.XT.Instrument.gen.MultiGis {
        
        /// <summary>
        /// The int index is forwarded unchanged. The result is marshaled as an interface pointer
        /// and wrapped for managed use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisUnit get_ItemByIndex([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Has the same signature and the same parameter name, Index, as get_ItemByIndex. The
        /// separate DispId 3, against DispId 2, is what makes COM dispatch it as a different
        /// lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisUnit get_ItemByUnit([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("4DD4363E-12CD-4116-974C-76DF2FAB7DFE")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IMultiGisGasEvents\0\0")]
    public partial class MultiGisGasClass : IMultiGisGas, Rendario.XT.Instrument.gen.MultiGisGas, IMultiGisGasEvents_Event {
        /// <summary>
        /// State is typed as MultiGisGasState, so one of the negative mask members, such as
        /// MultiGisGasStateMaskOn, can be passed in place of a single state. TimeOut is forwarded
        /// as an int. The returned MultiGisGasState is produced natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisGasState WaitForState([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisGasState State, [global::System.Runtime.InteropServices.InAttribute()] int TimeOut);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Apart from a failure HRESULT surfacing as an
        /// exception, the resulting state has to be read separately, for example through
        /// WaitForState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void On();
        
        /// <summary>
        /// Counterpart of On under DispId 5; it likewise returns nothing, so the state reached is
        /// read separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void Off();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_TargetTemperature([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisGasHeaters HeaterSelect);
        
        /// <summary>
        /// Shares DispId 9 with the getter. The heater selector precedes the new value, following
        /// the COM put-accessor order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TargetTemperature([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisGasHeaters HeaterSelect, [global::System.Runtime.InteropServices.InAttribute()] double TargetTemperature);
        
        /// <summary>
        /// The four limits come back through out parameters in the order LowerMin, LowerMax,
        /// UpperMin, UpperMax. This is the same order SetTemperatureLimits takes, so values read
        /// here can be adjusted and passed straight back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void GetTemperatureLimits([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisGasHeaters HeaterSelect, out double LowerMin, out double LowerMax, out double UpperMin, out double UpperMax);
        
        /// <summary>
        /// No managed check relates the four doubles to each other, for example LowerMin not
        /// exceeding LowerMax. They are forwarded as given, and any validation happens natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void SetTemperatureLimits([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisGasHeaters HeaterSelect, [global::System.Runtime.InteropServices.InAttribute()] double LowerMin, [global::System.Runtime.InteropServices.InAttribute()] double LowerMax, 
                    [global::System.Runtime.InteropServices.InAttribute()] double UpperMin, [global::System.Runtime.InteropServices.InAttribute()] double UpperMax);
    }
    
    /// <summary>
    /// Sequential event codes 1 to 8, not flags. The values must stay in step with what the native
    /// event source sends.
    /// </summary>
    public enum MultiGisGasEvent : int {
        
        MultiGisGasEventStateChanged = 1,
        
        MultiGisGasEventActualTemperatureChanged = 2,
        
        MultiGisGasEventTargetTemperatureChanged = 3,
        
        MultiGisGasEventControllableChanged = 4,
        
        MultiGisGasEventDutyCycleChanged = 5,
        
        MultiGisGasEventMaxTemperatureFromLimitChanged = 6,
        
        MultiGisGasEventPurgeAllowedChanged = 7,
        
        MultiGisGasEventDutyCycleLimitChanged = 8,
    }
    
    /// <summary>
    /// Zero is the named None member, so a default-initialized value means no external port.
    /// </summary>
    public enum MultiGisGasExternalPort : int {
        
        MultiGisGasExternalPortNone = 0,
        
        MultiGisGasExternalPortOne = 1,
        
        MultiGisGasExternalPortTwo = 2,
    }
    
    /// <summary>
    /// Zero-based selector for the temperature members of MultiGisGasClass. MultiGisGasesClass uses
    /// the separate MultiGisInjectorHeaters enum instead, and the two are not interchangeable.
    /// </summary>
    public enum MultiGisGasHeaters : int {
        
        MultiGisGasHeaterCrucible = 0,
        
        MultiGisGasHeaterLine = 1,
        
        MultiGisGasHeaterUpperLine = 2,
    }
    
    /// <summary>
    /// Each concrete state is a single bit from 1 to 256, and Unknown is 0 with no bit set. The
    /// negative members are masks built as the complement of the low bits, so a state is tested
    /// against a mask with a bitwise AND.
    /// </summary>
    public enum MultiGisGasState : int {
        
        MultiGisGasStateUnknown = 0,
        
        MultiGisGasStateOffline = 1,
        
        MultiGisGasStateOff = 2,
        
        MultiGisGasStateHeating = 4,
        
        MultiGisGasStateCooling = 8,
        
        MultiGisGasStateReady = 16,
        
        MultiGisGasStatePreparing = 32,
        
        MultiGisGasStateInject = 64,
        
        MultiGisGasStatePurging = 128,
        
        MultiGisGasStateClosing = 256,
        
        /// <summary>
        /// -2 is ~1, which sets every bit except Offline's. Off (2) through Closing (256) therefore
        /// match, while Offline (1) and Unknown (0) do not. Example: Ready 16 &amp; -2 = 16, which
        /// is nonzero.
        /// </summary>
        MultiGisGasStateMaskOnline = -2,
        
        /// <summary>
        /// -16 is ~15, which clears the bits of Offline, Off, Heating and Cooling. Ready,
        /// Preparing, Inject, Purging and Closing match. Example: Heating 4 &amp; -16 = 0, while
        /// Inject 64 &amp; -16 = 64.
        /// </summary>
        MultiGisGasStateMaskOn = -16,
        
        /// <summary>
        /// -32 is ~31, which also clears Ready's bit, leaving Preparing, Inject, Purging and
        /// Closing. Example: Ready 16 &amp; -32 = 0, while Purging 128 &amp; -32 = 128.
        /// </summary>
        MultiGisGasStateMaskFlowing = -32,
    }
    
    /// <summary>
    /// Two plain values; a default-initialized field of this type reads as
    /// MultiGisGasTemperatureModeHeated.
    /// </summary>
    public enum MultiGisGasTemperatureMode : int {
        
        MultiGisGasTemperatureModeHeated = 0,
        
        MultiGisGasTemperatureModeCooled = 1,
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("9FFE5A6B-6A5A-4DA6-9614-3179C9DE5AE4")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IMultiGisGasesEvents\0\0")]
    public partial class MultiGisGasesClass : IMultiGisGases, Rendario.XT.Instrument.gen.MultiGisGases, IMultiGisGasesEvents_Event {
        /// <summary>
        /// Uses MultiGisGasesState, whose bit assignments differ from MultiGisGasState (Heating is
        /// 2 here but 4 there), so values from the two enums must not be mixed or cast between each
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisGasesState WaitForState([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisGasesState State, [global::System.Runtime.InteropServices.InAttribute()] int TimeOut);
        
        /// <summary>
        /// Returns the MultiGisGas interface, which MultiGisGasClass implements. This links the
        /// collection to the per-gas objects with their own heaters and states.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisGas get_ItemByIndex([global::System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Inject, Stop and Purge take no arguments and use consecutive DispIds 7 to 9; their
        /// effect is read through state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Inject();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Purge returns nothing. The Purging state bit (32) in MultiGisGasesState is the value
        /// that matches it when waiting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void Purge();
        
        /// <summary>
        /// GasApplication crosses as a BSTR. The string[] return uses default COM array marshaling,
        /// a SAFEARRAY, which is converted into a fresh managed array on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern string[] GetGasesInApplication([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string GasApplication);
        
        /// <summary>
        /// Only a getter exists for ActualTemperature under DispId 13, so it is read-only. The
        /// target temperature under DispId 14 has both halves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_ActualTemperature([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisInjectorHeaters HeaterSelect);
        
        /// <summary>
        /// Indexed by MultiGisInjectorHeaters (MixingChamber 0, Nozzle 1), not by
        /// MultiGisGasHeaters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_TargetTemperature([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisInjectorHeaters HeaterSelect);
        
        /// <summary>
        /// Shares DispId 14 with get_TargetTemperature; the heater selector comes before the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TargetTemperature([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisInjectorHeaters HeaterSelect, [global::System.Runtime.InteropServices.InAttribute()] double TargetTemperature);
        
        /// <summary>
        /// Same four-out-parameter pattern as MultiGisGasClass, but with DispId 15 rather than 16.
        /// DispIds are scoped to their interface, so the numbers need not match across the two
        /// classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void GetTemperatureLimits([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisInjectorHeaters HeaterSelect, out double LowerMin, out double LowerMax, out double UpperMin, out double UpperMax);
        
        /// <summary>
        /// Takes the limits in the same order GetTemperatureLimits returns them. As in
        /// MultiGisGasClass, no managed check orders them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void SetTemperatureLimits([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisInjectorHeaters HeaterSelect, [global::System.Runtime.InteropServices.InAttribute()] double LowerMin, [global::System.Runtime.InteropServices.InAttribute()] double LowerMax, 
                    [global::System.Runtime.InteropServices.InAttribute()] double UpperMin, [global::System.Runtime.InteropServices.InAttribute()] double UpperMax);
    }
    
    /// <summary>
    /// Sequential event codes 1 to 4, distinct from MultiGisGasEvent even though some names
    /// overlap.
    /// </summary>
    public enum MultiGisGasesEvent : int {
        
        MultiGisGasesEventStateChanged = 1,
        
        MultiGisGasesEventGasApplicationChanged = 2,
        
        MultiGisGasesEventInjectAllowedChanged = 3,
        
        MultiGisGasesEventPurgeAllowedChanged = 4,
    }
    
    /// <summary>
    /// Single-bit states from 1 to 64 with Unknown as 0. The negative members are complement masks
    /// tested with a bitwise AND.
    /// </summary>
    public enum MultiGisGasesState : int {
        
        MultiGisGasesStateUnknown = 0,
        
        MultiGisGasesStateOffline = 1,
        
        MultiGisGasesStateHeating = 2,
        
        MultiGisGasesStateClosed = 4,
        
        MultiGisGasesStatePreparing = 8,
        
        MultiGisGasesStateInject = 16,
        
        MultiGisGasesStatePurging = 32,
        
        MultiGisGasesStateClosing = 64,
        
        /// <summary>
        /// -2 is ~1, so every state but Offline matches. Heating (2) through Closing (64) pass and
        /// Offline (1) does not. Example: Closed 4 &amp; -2 = 4.
        /// </summary>
        MultiGisGasesStateMaskOnline = -2,

        /// <summary>
        /// -8 is ~7, clearing Offline, Heating and Closed. Preparing (8), Inject (16), Purging (32)
        /// and Closing (64) match. Example: Closed 4 &amp; -8 = 0, while Inject 16 &amp; -8 = 16.
        /// </summary>
        MultiGisGasesStateMaskFlowing = -8,
    }
    
    /// <summary>
    /// Two-value selector for MultiGisGasesClass temperature members, separate from
    /// MultiGisGasHeaters.
    /// </summary>
    public enum MultiGisInjectorHeaters : int {
        
        MultiGisInjectorHeaterMixingChamber = 0,
        
        MultiGisInjectorHeaterNozzle = 1,
    }
    
    /// <summary>
    /// Bit flags, one per axis. MultiGisNozzleAllAxes is 7 = 1 | 2 | 4, and NoAxes is 0, which is
    /// also the default for a field of this type.
    /// </summary>
    public enum MultiGisNozzleAxisMask : int {
        
        MultiGisNozzleNoAxes = 0,
        
        MultiGisNozzleAxisX = 1,
        
        MultiGisNozzleAxisY = 2,
        
        MultiGisNozzleAxisZ = 4,
        
        MultiGisNozzleAllAxes = 7,
    }
    
    /// <summary>
    /// Bit flags from 1 to 8 with no member for 0. MultiGisNozzleCoordinateAll is 15 = 1 | 2 | 4 |
    /// 8. A default-initialized field of this type holds 0, which matches no named member until it
    /// is set.
    /// </summary>
    public enum MultiGisNozzleCoordinateSystem : int {
        
        MultiGisNozzleCoordinateRaw = 1,
        
        MultiGisNozzleCoordinateEBeam = 2,
        
        MultiGisNozzleCoordinateIBeam = 4,
        
        MultiGisNozzleCoordinateStage = 8,
        
        MultiGisNozzleCoordinateAll = 15,
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("D952A57F-0209-429C-B597-A6AF2C91E242")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IRetractableDeviceEvents\0Rendario.XT.Instrument.gen.IMultiGisNozzleE" +
        "vents\0\0")]
    public partial class MultiGisNozzleClass : IMultiGisNozzle, Rendario.XT.Instrument.gen.MultiGisNozzle, IRetractableDeviceEvents_Event, IMultiGisNozzleEvents_Event {
        /// <summary>
        /// The ComSourceInterfaces string lists two event interfaces separated by a null character
        /// and ended by a double null. The class therefore raises both retractable-device events
        /// and nozzle-specific events.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert();
        
        /// <summary>
        /// Returns nothing. The state enum has Retracting and Retracted members, and
        /// WaitForNozzleState is the shown way to wait for them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Retract();
        
        /// <summary>
        /// State may be a single value such as MultiGisNozzleStateInserted or the MaskOnline mask.
        /// TimeOut is forwarded as an int, and the returned state comes from the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisNozzleState WaitForNozzleState([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisNozzleState State, [global::System.Runtime.InteropServices.InAttribute()] int TimeOut);
        
        /// <summary>
        /// Takes no arguments; the state enum's Venting bit (32) is the value to wait on
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Vent();
        
        /// <summary>
        /// The coordinate system is a flags type, so combined values such as
        /// MultiGisNozzleCoordinateAll are representable. The managed side passes whatever int
        /// value is given. The struct comes back by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Instrument.gen.MultiGisNozzlePosition GetPosition([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisNozzleCoordinateSystem coordinateSystem);
        
        /// <summary>
        /// The struct is passed by value. Its axisMask and coordinateSystem fields travel together
        /// with x, y and z in the 32-byte layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPosition([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisNozzlePosition Position);
        
        /// <summary>
        /// Takes no arguments and returns nothing; whatever it records lives on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveInsertPosition();
        
        /// <summary>
        /// Reuses the position struct under the parameter name velocity. The same layout, including
        /// axisMask and coordinateSystem, is sent as for SetPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Jog([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MultiGisNozzlePosition velocity);
        
        /// <summary>
        /// StopMove, Home and SetMotionOverride take no arguments, so any target or mode they use
        /// is held natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopMove();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Home();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMotionOverride();
    }
    
    /// <summary>
    /// Event codes start at 237 rather than 1, so they must be kept exactly as the native source
    /// sends them.
    /// </summary>
    public enum MultiGisNozzleEvent : int {
        
        MultiGisNozzleEventStateChanged = 237,
        
        MultiGisNozzleEventCurrentPositionChanged = 238,
        
        MultiGisNozzleEventNozzlePositionsChanged = 239,
    }
    
    /// <summary>
    /// With Pack=8 the three doubles occupy offsets 0, 8 and 16. The two int-based enums follow at
    /// 24 and 28, giving 8+8+8+4+4 = 32 bytes, already a multiple of 8, so no trailing padding is
    /// added.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct MultiGisNozzlePosition {
        
        public double x;
        
        public double y;
        
        public double z;
        
        /// <summary>
        /// Which of x, y and z are meaningful is signalled through this flags field, for example 1
        /// | 4 = 5 for X and Z.
        /// </summary>
        public Rendario.XT.Instrument.gen.MultiGisNozzleAxisMask axisMask;
        
        /// <summary>
        /// Carries the frame alongside the values. A new struct starts at 0 here, which matches no
        /// named coordinate system.
        /// </summary>
        public Rendario.XT.Instrument.gen.MultiGisNozzleCoordinateSystem coordinateSystem;
    }
    
    /// <summary>
    /// Single-bit states from 1 to 32 with Unknown as 0, tested against the mask with a bitwise
    /// AND.
    /// </summary>
    public enum MultiGisNozzleState : int {
        
        MultiGisNozzleStateUnknown = 0,
        
        MultiGisNozzleStateOffline = 1,
        
        MultiGisNozzleStateRetracted = 2,
        
        MultiGisNozzleStateRetracting = 4,
        
        MultiGisNozzleStateInserting = 8,
        
        MultiGisNozzleStateInserted = 16,
        
        MultiGisNozzleStateVenting = 32,
        
        /// <summary>
        /// -2 is ~1, matching every state but Offline. Example: Inserted 16 &amp; -2 = 16, while
        /// Offline 1 &amp; -2 = 0.
        /// </summary>
        MultiGisNozzleStateMaskOnline = -2,
    }
    
    /// <summary>
    /// Nine doubles in declared order give 9 × 8 = 72 bytes with no padding, because every field is
    /// already 8-byte aligned under Pack=8.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct MultiGisNozzleTransformSettings {
        
        public double offsetA;
        
        public double offsetB;
        
        public double offsetC;
        
        public double offsetX;
        
        public double offsetY;
        
        public double offsetZ;
        
        public double yaw;
        
        public double pitch;
        
        public double roll;
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("082D687F-19AB-4E10-9D3A-37A997594AA4")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IMultiGisUnitEvents\0\0")]
    public partial class MultiGisUnitClass : IMultiGisUnit, Rendario.XT.Instrument.gen.MultiGisUnit, IMultiGisUnitEvents_Event {
        /// <summary>
        /// Takes no arguments. It is reached through the MultiGisUnit interface that
        /// MultiGisClass's lookups return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void PumpEnclosure();
        
        /// <summary>
        /// Counterpart of PumpEnclosure under the next DispId; it also takes no arguments and
        /// returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void VentEnclosure();
    }
    
    /// <summary>
    /// Only one event code exists; its value 1 must stay in step with the native event source.
    /// </summary>
    public enum MultiGisUnitEvent : int {
        
        MultiGisUnitGasesSettingsChanged = 1,
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("72098E42-771A-11EE-B962-0242AC120002")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IMultiPositionRetractableDeviceEvents\0\0")]
    public partial class MultiPositionRetractableDeviceClass : IMultiPositionRetractableDevice, Rendario.XT.Instrument.gen.MultiPositionRetractableDevice, IMultiPositionRetractableDeviceEvents_Event {
        /// <summary>
        /// Name crosses as a BSTR. GetAvailablePositions and GetAllowedPositions return name lists
        /// as string arrays, and GetActualPositionName reads the current name back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveToNamedPosition([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The returned BSTR is converted into a managed string by the marshaler, so callers
        /// receive an ordinary string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetActualPositionName();
        
        /// <summary>
        /// Returns a string array through default COM array marshaling, converted into a managed
        /// array on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] GetAvailablePositions();
        
        /// <summary>
        /// Same return shape as GetAvailablePositions under a separate native call; any difference
        /// between the two lists is decided natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] GetAllowedPositions();
        
        /// <summary>
        /// Returns a plain sequential MultiPositionRetractableDeviceState rather than a bit set, so
        /// the result is compared with ==.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Instrument.gen.MultiPositionRetractableDeviceState GetState();
        
        /// <summary>
        /// Takes no arguments and returns nothing; GetState is the shown way to read the state
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveStop();
        
        /// <summary>
        /// Both results come back through out parameters. The bool uses default COM interop
        /// marshaling as a VARIANT_BOOL, and preinsertText crosses as a BSTR converted into a
        /// managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetPreMoveConditionForNamedPosition([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, out bool isInInsertPosition, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string preinsertText);
    }
    
    /// <summary>
    /// Unlike the other state enums here, these are sequential values 0 to 5 with no masks, so they
    /// cannot be combined. A default-initialized value reads as Uninitialized.
    /// </summary>
    public enum MultiPositionRetractableDeviceState : int {
        
        enMultiPositionRetractableDeviceState_Uninitialized = 0,
        
        enMultiPositionRetractableDeviceState_Ready = 1,
        
        enMultiPositionRetractableDeviceState_Busy = 2,
        
        enMultiPositionRetractableDeviceState_Error = 3,
        
        enMultiPositionRetractableDeviceState_Unavailable = 4,
        
        enMultiPositionRetractableDeviceState_Unknown = 5,
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("603C1D6A-C80C-4967-BB75-83FB4EF0369E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IDetectorEvents\0Rendario.XT.Instrument.gen.INocEvents\0\0")]
    public partial class NOCClass : INOC, Rendario.XT.Instrument.gen.NOC, IDetectorEvents_Event, INocEvents_Event {
        /// <summary>
        /// The result is returned through an out parameter rather than as the return value, so
        /// callers write IsInWorkingPosition(out var inPosition). The bool is marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void IsInWorkingPosition(out bool WorkingPosition);
        
        /// <summary>
        /// Uses the same out-parameter pattern as IsInWorkingPosition, under DispId 21.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void ButtonState(out bool State);
    }
    
    [global::System.Runtime.InteropServices.GuidAttribute("CE0E85AF-E729-4149-8C42-192F5DCA91B5")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.INanochemixGasEvents\0\0")]
    public partial class NanochemixGasClass : INanochemixGas, Rendario.XT.Instrument.gen.NanochemixGas, INanochemixGasEvents_Event {
        /// <summary>
        /// The parameter is named StateMask and typed as enNanochemixGasState; it is forwarded with
        /// TimeOut, and the returned state comes from the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern Rendario.XT.Instrument.gen.enNanochemixGasState WaitForState([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.enNanochemixGasState StateMask, [global::System.Runtime.InteropServices.InAttribute()] int TimeOut);
        
        /// <summary>
        /// Standby through Rinse use consecutive DispIds 6 to 11, take no arguments and return
        /// nothing. Their outcome is read through WaitForState or the class's events.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void Standby();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Inject();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Off();
        
        /// <summary>
        /// Abort returns nothing; like the other commands here, a failure HRESULT surfaces as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void Abort();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void Purge();
        
        /// <summary>
        /// The last command in the DispId sequence; Rinse takes no arguments, so any gas or
        /// duration it uses is held natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void Rinse();
    }
}
