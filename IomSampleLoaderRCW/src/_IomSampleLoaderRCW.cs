/*
 * Declares the .NET view of a COM sample-loader component: IUnknown-based interfaces, event-sink
 * interfaces with matching delegates, creatable class wrappers, and the enums and record struct
 * that cross the boundary. A caller creates SampleLoaderClass or SampleLoader2Class and calls
 * IsReadyForTransfer to get a ReadinessInfo. Initialization, Loading, StageSlot and the action
 * getters return bare IUnknown references, which must be cast to the wanted interface before use.
 * Slot collections are enumerated through a custom marshaler. Every call goes through a vtable, so
 * member order, attributes and enum values form a binary contract with the component.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
    /// <summary>
    /// Each interface here derives only from IUnknown, so the runtime calls members by vtable slot
    /// in declaration order. Reordering or inserting a member calls the wrong native function. The
    /// Guid is the IID used in QueryInterface when a COM object is cast to this type.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("735DB786-C562-46D4-B028-C3446B169D41")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IInitialization
    {
        [DispId(1610678272)]
        object InitializeAction
        {
            // MarshalAs IUnknown asks for no specific interface. The caller's later cast triggers
            // QueryInterface, and a cast the object does not support throws InvalidCastException.
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// Same members and slot layout as IInitialization but a separate IID, so a cast to this type
    /// succeeds only if the object answers QueryInterface for this IID.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F1A762C5-CF32-444F-A597-FF0A4CB4F850")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IInitialization2
    {
        [DispId(1610678272)]
        object InitializeAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// InventoryAction comes back as IUnknown, like InitializeAction, and needs a cast before it
    /// can be used.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("358B4D3D-DEF0-4CBE-A277-385F0EA24FBD")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IInventory
    {
        [DispId(1610678272)]
        object InventoryAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// Identical to IInventory except for the IID. A reference held as one cannot be used as the
    /// other without its own cast.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1E498DF2-6FE8-4B66-9F46-E3465FD9033D")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IInventory2
    {
        [DispId(1610678272)]
        object InventoryAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// The four getters take four consecutive slots after IUnknown in the order shown, and their
    /// DispIds rise by one in that same order.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("FC6B2633-C22D-4C1E-89E6-9338A7EFE1AD")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ILoading
    {
        [DispId(1610678272)]
        object LoadAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610678273)]
        object UnloadAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610678274)]
        object SlotBeingTransfered
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// Without MarshalAs, a bool on a COM interface member is marshaled by default as a 2-byte
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610678275)]
        bool IsTransferFullyAutomated { get; }
    }

    /// <summary>
    /// Mirrors ILoading slot for slot under a different IID.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("BFFC6FA6-7810-48D9-BEE4-D0211A1C83B5")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ILoading2
    {
        [DispId(1610678272)]
        object LoadAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610678273)]
        object UnloadAction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610678274)]
        object SlotBeingTransfered
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610678275)]
        bool IsTransferFullyAutomated { get; }
    }

    /// <summary>
    /// Callback interface that the component calls into. An object implementing it receives the new
    /// flag value in each IsRecoveryNeededChanged call.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1D6E25F2-02FC-4E12-B1C6-8B52285C72A5")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IRecoveryEvents
    {
        void IsRecoveryNeededChanged([In] bool needed);
    }

    /// <summary>
    /// Has the same signature as the sink method, so handlers can be attached as .NET events.
    /// ComVisible(false) keeps the delegate type out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRecoveryEvents_IsRecoveryNeededChangedEventHandler([In] bool needed);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("64C0373F-69D2-4B95-90B4-EA0CC4475219")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ISampleEvents
    {
        /// <summary>
        /// The BSTR argument becomes a .NET string; a null BSTR arrives as null.
        /// </summary>
        void DescriptionChanged([In, MarshalAs(UnmanagedType.BStr)] string desc);
    }

    [ComVisible(false)]
    public delegate void ISampleEvents_DescriptionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string desc);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("909346CD-FE46-4B27-8819-03C6ECE875BC")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ISampleLoader
    {
        /// <summary>
        /// Returns a ReadinessInfo by value; see that struct for how its two fields are marshaled.
        /// </summary>
        ReadinessInfo IsReadyForTransfer();

        // The cassettes, initialization, loading and stage slot that callers reach from the
        // sample loader.
        ICassetteCollection Cassettes { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// All three come back as bare IUnknown. Cast each one to the interface needed; an
        /// unsupported cast throws InvalidCastException.
        /// </summary>
        object Initialization { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        object Loading { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        object StageSlot { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// Holds only IsReadyForTransfer, in the first slot after IUnknown, under an IID different from
    /// ISampleLoader's.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("96DBEE36-078D-4929-9BEC-3FC36BF75A9B")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ISampleLoader2
    {
        ReadinessInfo IsReadyForTransfer();
    }

    /// <summary>
    /// Both sample-loader classes name this interface in ComSourceInterfaces, so their readiness
    /// events arrive through ReadyStateChanged.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("256548E5-3245-4244-997D-CFEBA3EB80EF")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleLoaderEvents
    {
        void ReadyStateChanged([In] ReadinessInfo ready);
    }

    /// <summary>
    /// Matches ReadyStateChanged's signature so handlers can subscribe as .NET events.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISampleLoaderEvents_ReadyStateChangedEventHandler([In] ReadinessInfo ready);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C405B9C8-ECBB-49A4-97C8-FE67D763B611")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ISlotCollection
    {
        /// <summary>
        /// EnumeratorToEnumVariantMarshaler turns the IEnumVARIANT returned by the component into
        /// an IEnumerator, which lets foreach work. The assembly-qualified MarshalType must resolve
        /// at run time or the call fails. InternalCall with the Runtime code type means the CLR
        /// supplies the body and forwards the call to the COM slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Items come back as IUnknown and must be cast. The component decides which indexes are
        /// valid, so bound any index against Count.
        /// </summary>
        [DispId(1610678273)]
        object this[int index]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1610678274)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }

    /// <summary>
    /// Event sink for slot state changes, delivered as enSampleLoaderSlotState values.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("BDA6D39A-5C3B-415C-87CC-403738340474")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ISlotEvents
    {
        /// <summary>
        /// Handlers should expect alias values such as sampleLoaderSlotStateOK (5) and
        /// sampleLoaderSlotStateBad (4), not just the en-prefixed names.
        /// </summary>
        void StateChanged([In, ComAliasName("IomSampleLoaderRCW.enSampleLoaderSlotState")] enSampleLoaderSlotState State);
    }

    [ComVisible(false)]
    public delegate void ISlotEvents_StateChangedEventHandler([In, ComAliasName("IomSampleLoaderRCW.enSampleLoaderSlotState")] enSampleLoaderSlotState State);

    /// <summary>
    /// IsAvailable, Start and ControlActionBase sit in that slot order. A failing HRESULT from
    /// Start surfaces as a COMException.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("083C6285-4058-49BE-AE17-EB7440D20AE4")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ITransferAction
    {
        AvailabilityStatusInfo IsAvailable();
        void Start();
        // The control action that reports the transfer's progress and result.
        object ControlActionBase { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// Keeps IsAvailable and Start in the same first two slots as ITransferAction but has no
    /// ControlActionBase slot.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E7A3A95C-51EA-463E-AA85-D54D1F6CD2D3")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ITransferAction2
    {
        AvailabilityStatusInfo IsAvailable();
        void Start();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1462EF66-5C49-450E-AF50-1CBB9F0B3049")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ITransferActionEvents
    {
        void AvailabilityChanged([In] AvailabilityStatusInfo available);
    }

    /// <summary>
    /// Matches AvailabilityChanged's signature for use as a .NET event handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITransferActionEvents_AvailabilityChangedEventHandler([In] AvailabilityStatusInfo available);

    /// <summary>
    /// Sequential layout with Pack = 4 fixes the field offsets to match the native record, so field
    /// order and types must stay as declared. The Guid identifies the record type when it travels
    /// inside a VARIANT or SAFEARRAY.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("5DA1A629-134B-45C1-8566-26311D389FEB")]
    public struct ReadinessInfo
    {
        /// <summary>
        /// A bool struct field marshals by default as a 4-byte BOOL. VariantBool makes it the
        /// 2-byte VARIANT_BOOL that the native record holds.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ready;
        /// <summary>
        /// Travels as a SAFEARRAY whose elements are CauseInfo records. A null SAFEARRAY arrives as
        /// a null array, so check it before reading Length.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)]
        public CauseInfo[] notOperationalCauses;
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("FDF6B0BE-C47E-49CB-98AF-6F99E08DA006")]
    [ComSourceInterfaces("IomSampleLoaderRCW.ISampleLoaderEvents\0\0")]
    public partial class SampleLoader2Class : ISampleLoader2, SampleLoader2, ISampleLoaderEvents_Event, ISampleLoader
    {
        /// <summary>
        /// new SampleLoader2Class() creates the COM object from the class Guid, which FCanCreate
        /// permits. ComSourceInterfaces takes a null-separated list ending in a double null and
        /// here names ISampleLoaderEvents as the event source. The extern InternalCall methods have
        /// no .NET body; the runtime forwards each call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern public virtual ReadinessInfo IsReadyForTransfer();

        /// <summary>
        /// The explicit implementation sends calls made through an ISampleLoader reference down
        /// that interface's own vtable, while the public method above serves ISampleLoader2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern ReadinessInfo ISampleLoader.IsReadyForTransfer();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("080F467B-6ABC-47DD-A821-5B3723F4510D")]
    [ComSourceInterfaces("IomSampleLoaderRCW.ISampleLoaderEvents\0\0")]
    public partial class SampleLoaderClass : ISampleLoader, SampleLoader, ISampleLoaderEvents_Event
    {
        /// <summary>
        /// Same creation and event pattern as SampleLoader2Class, but the only interface is
        /// ISampleLoader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern public virtual ReadinessInfo IsReadyForTransfer();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D0E3431E-0749-40D5-A4D5-02353ED7295C")]
    [ComSourceInterfaces("IomSampleLoaderRCW.ITransferActionEvents\0\0")]
    public partial class TransferAction2Class : ITransferAction2, TransferAction2, ITransferActionEvents_Event
    {
        /// <summary>
        /// Both methods forward through ITransferAction2's slots. Events come from
        /// ITransferActionEvents, as ComSourceInterfaces names it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern public virtual AvailabilityStatusInfo IsAvailable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern public virtual void Start();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("BC76B332-EBC7-400D-BD38-65B6B9E87607")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IomSampleLoaderRCW.ITransferActionEvents\0\0")]
    public partial class TransferActionClass : ITransferAction, TransferAction, ITransferActionEvents_Event
    {
        /// <summary>
        /// Same pattern as TransferAction2Class, but for ITransferAction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern public virtual AvailabilityStatusInfo IsAvailable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern public virtual void Start();
    }

    /// <summary>
    /// Same names and values as the first four members of enControlActionResult. Convert between
    /// the two by casting the int value; for example, 4 is _Failed in both.
    /// </summary>
    public enum __MIDL___MIDL_itf_ISampleLoader_0000_0000_0001
    {
        enControlActionResult_Success = 1,
        enControlActionResult_Aborted = 2,
        enControlActionResult_WaitTimedOut = 3,
        enControlActionResult_Failed = 4
    }

    /// <summary>
    /// Matches the first four members of enSampleLoaderSlotState by value, from 0 to 3.
    /// </summary>
    public enum __MIDL___MIDL_itf_ISampleLoader_0001_0084_0001
    {
        enSampleLoaderSlotState_Unknown = 0,
        enSampleLoaderSlotState_Empty = 1,
        enSampleLoaderSlotState_Occupied = 2,
        enSampleLoaderSlotState_Disabled = 3
    }

    /// <summary>
    /// Matches the first five members of enDockingState by value, from 0 to 4.
    /// </summary>
    public enum __MIDL___MIDL_itf_ISampleLoader_0001_0095_0001
    {
        enDockingState_Error = 0,
        enDockingState_Docked = 1,
        enDockingState_Undocked = 2,
        enDockingState_Docking = 3,
        enDockingState_Undocking = 4
    }

    /// <summary>
    /// Values are implicit, from 0 to 2, matching enCapsulePresence.
    /// </summary>
    public enum __MIDL___MIDL_itf_ISampleLoader_0001_0112_0001
    {
        enCapsulePresence_None,
        enCapsulePresence_Regular,
        enCapsulePresence_Vacuum
    }

    /// <summary>
    /// Two naming families share this enum. controlActionResultAborted and
    /// enControlActionResult_Aborted are both 2, but controlActionResultCompleted is 5, not 1 like
    /// enControlActionResult_Success. Because aliases share values, ToString on 2 may print either
    /// name, so compare by value.
    /// </summary>
    [Guid("477827E6-C918-4BD8-B199-53368F3AD3E5")]
    public enum enControlActionResult
    {
        enControlActionResult_Success = 1,
        enControlActionResult_Aborted = 2,
        enControlActionResult_WaitTimedOut = 3,
        enControlActionResult_Failed = 4,
        controlActionResultAborted = enControlActionResult_Aborted,
        controlActionResultCompleted = 5,
        controlActionResultFailed = enControlActionResult_Failed,
        controlActionResultWaitingTimedOut = 6
    }

    /// <summary>
    /// sampleLoaderSlotStateEmpty equals 1 and sampleLoaderSlotStateUnknown equals 0.
    /// sampleLoaderSlotStateBad (4) and sampleLoaderSlotStateOK (5) have no en-prefixed twin, so a
    /// switch on the en- names alone misses them.
    /// </summary>
    [Guid("CB762718-3F11-41D0-9BE8-AD1035FEE7B4")]
    public enum enSampleLoaderSlotState
    {
        enSampleLoaderSlotState_Unknown = 0,
        enSampleLoaderSlotState_Empty = 1,
        enSampleLoaderSlotState_Occupied = 2,
        enSampleLoaderSlotState_Disabled = 3,
        sampleLoaderSlotStateBad = 4,
        sampleLoaderSlotStateEmpty = enSampleLoaderSlotState_Empty,
        sampleLoaderSlotStateOK = 5,
        sampleLoaderSlotStateUnknown = enSampleLoaderSlotState_Unknown
    }

    /// <summary>
    /// eDockingDocked and eDockingUndocked alias 1 and 2, while the other e-prefixed members add 5,
    /// 6 and 7. enDockingState_Error is 0, which is also default(enDockingState).
    /// </summary>
    [Guid("992A24E8-EE6E-4C7B-B735-26BB695A9778")]
    public enum enDockingState
    {
        enDockingState_Error = 0,
        enDockingState_Docked = 1,
        enDockingState_Undocked = 2,
        enDockingState_Docking = 3,
        enDockingState_Undocking = 4,
        eDockingDocked = enDockingState_Docked,
        eDockingPrepareForDocking = 5,
        eDockingUndefined = 6,
        eDockingUndocked = enDockingState_Undocked,
        eDockingWithoutSampleLoader = 7
    }

    /// <summary>
    /// Values are implicit: None is 0, Regular 1, Vacuum 2. Inserting or reordering members shifts
    /// them and breaks agreement with the component. default(enCapsulePresence) is None.
    /// </summary>
    [Guid("160360AC-5927-4D59-8807-B652168DFA18")]
    public enum enCapsulePresence
    {
        enCapsulePresence_None,
        enCapsulePresence_Regular,
        enCapsulePresence_Vacuum
    }
}
