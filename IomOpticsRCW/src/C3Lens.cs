/*
 * Declares managed views of native COM interfaces for a lens and its alignment values, a
 * camera-length collection, a CMOS protector dose and an electron column, plus event-sink
 * interfaces and delegate types matching their callbacks. Every interface is bound through its
 * IUnknown vtable, so the runtime maps the declaration order of members onto native slots. Unless
 * PreserveSig is used, each hidden HRESULT that reports failure is thrown as an exception, and
 * each retval becomes the C# return value. A caller gets one of these interfaces by casting a COM
 * object, which runs QueryInterface for the interface's Guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
    /// <summary>
    /// Id and OutputValue are declared again from ILens because a C# base interface adds no slots
    /// to a COM import's vtable. They must stay first and in this order so that the later members
    /// land on the right native slots.
    /// </summary>
    [ComImport]
    [Guid("826C726F-3159-4A46-B7CE-AC494459E469")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IC3Lens : ILens
    {
        /// <summary>
        /// Id is read-only, and the enum crosses the boundary as its integer value. ComAliasName
        /// only records the type-library alias name.
        /// </summary>
        [ComAliasName("IomOpticsRCW.enLens")]
        [DispId(1610678272)]
        enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }

        [DispId(1610678273)]
        double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Each assignment goes straight to the native object, so a rejected value shows up as an
        /// exception at the assignment itself.
        /// </summary>
        [DispId(1610743808)]
        double ImageDistanceParallelOffset
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// The pointer the native side returns is wrapped as IC3LensAlignments, and each read hands
        /// back a runtime wrapper rather than a cached managed object.
        /// </summary>
        [DispId(1610743810)]
        IC3LensAlignments Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The leading slots match IC3Lens, but this is a separate COM interface with its own Guid. It
    /// has no parallel offset, and its Alignments slot comes directly after OutputValue.
    /// </summary>
    [ComImport]
    [Guid("6997D17F-9AC0-4500-BEF2-99684452791F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IC3Lens2 : ILens
    {
        [ComAliasName("IomOpticsRCW.enLens")]
        [DispId(1610678272)]
        enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }

        [DispId(1610678273)]
        double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Alignments comes back as a bare IUnknown. Casting it to an alignments interface runs
        /// QueryInterface and throws InvalidCastException if the object does not support that
        /// interface.
        /// </summary>
        [DispId(1610743808)]
        object Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    [ComImport]
    [GuidAttribute("2EB62DF7-AA1F-46B7-B8A1-E5771B000235")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FOleAutomation)]
    public interface IC3LensAlignments
    {
        [DispId(1610678272)]
        double ImageDistanceParallel
        {
            [DispId(1610678272)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// IndexerName gives the accessor the name get_ImageDistanceParallelForMode, which pairs it
        /// with get_ImageDistanceProbeForMode below. It is read as alignments[objMode, probMode].
        /// </summary>
        [IndexerName("ImageDistanceParallelForMode")]
        [DispId(1610678273)]
        double this[[ComAliasName("IomOpticsRCW.enObjectiveMode"), In] enObjectiveMode objMode, [ComAliasName("IomOpticsRCW.enProbeMode"), In] enProbeMode probMode]
        {
            [DispId(1610678273)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// This is a plain method because C# allows only one indexer per parameter list, and
        /// (enObjectiveMode, enProbeMode) is already taken by the parallel indexer. SpecialName
        /// flags the name as accessor-style.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_ImageDistanceProbeForMode([ComAliasName("IomOpticsRCW.enObjectiveMode"), In] enObjectiveMode objMode, [ComAliasName("IomOpticsRCW.enProbeMode"), In] enProbeMode probMode);
    }

    [ComImport]
    [Guid("9B632F78-02AD-4D71-AB23-EABF570426CD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraLengthCollection
    {
        /// <summary>
        /// Count and the indexer both use uint, so a loop with a uint counter avoids casts.
        /// </summary>
        [DispId(1610678272)]
        uint Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// DispId(0) marks this as the default member, so late-bound clients can index the
        /// collection without naming the property.
        /// </summary>
        [DispId(0)]
        ICameraLength this[[In] uint index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT as an IEnumerator. This lets foreach
        /// work through C#'s GetEnumerator pattern even though the interface does not inherit
        /// IEnumerable. Items arrive as object and need a cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport]
    [GuidAttribute("AE1A75B2-B91C-4C40-AD34-5E05F25E971A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FOleAutomation)]
    public interface ICmosProtectorDose
    {
        /// <summary>
        /// DoseInfo is returned as an interface pointer, so each call yields a runtime wrapper
        /// around the native dose object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        DoseInfo GetDoseInfo();
    }

    [ComImport]
    [GuidAttribute("8E0029D2-6F28-4D87-938E-46B238AB40E9")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FOleAutomation)]
    public interface ICmosProtectorDoseEvents
    {
        /// <summary>
        /// The notification carries no data, so a handler can read the current values through
        /// ICmosProtectorDose.GetDoseInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DoseInfoChanged();
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM type exports. Its empty signature matches
    /// DoseInfoChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICmosProtectorDoseEvents_DoseInfoChangedEventHandler();


    /// <summary>
    /// This is a sink interface for column notifications. Declaration order fixes the vtable slots,
    /// so inserting or reordering methods would route callbacks to the wrong handler.
    /// </summary>
    [ComImport]
    [Guid("3848B55A-52B5-4002-BD12-C56106DF6591")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IColumn2Events
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ColumnModeChanged([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ScanRotationChanged([In] double val);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ForcedBlankStateChanged([In, ComAliasName("IomOpticsRCW.enBeam")] enBeam beam, [In, ComAliasName("IomOpticsRCW.enForcedBlankState")] enForcedBlankState State);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GunBlankerBlankingChanged([In] bool blanked);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ObjectiveModeAllowedChanged([In] bool allowed);
    }

    /// <summary>
    /// It declares the same five notifications in the same order as IColumn2Events under a
    /// different Guid. The difference is that ColumnModeChanged passes the mode as a bare IUnknown
    /// object, which the receiver casts to a mode interface.
    /// </summary>
    [Guid("0FA0B95F-034F-4E5B-97F6-25D10A4122AC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IColumn2Events2
    {
        void ColumnModeChanged([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        void ScanRotationChanged([In] double val);
        void ForcedBlankStateChanged([In, ComAliasName("IomOpticsRCW.enBeam")] enBeam beam, [In, ComAliasName("IomOpticsRCW.enForcedBlankState")] enForcedBlankState State);
        /// <summary>
        /// By default, bool parameters on COM interface methods marshal as VARIANT_BOOL.
        /// </summary>
        void GunBlankerBlankingChanged([In] bool blanked);
        void ObjectiveModeAllowedChanged([In] bool allowed);
    }

    /// <summary>
    /// These four delegates match their IColumn2Events2 callbacks parameter for parameter, and
    /// ComVisible(false) keeps them managed-only.
    /// </summary>
    [ComVisible(false)]
    public delegate void IColumn2Events2_ForcedBlankStateChangedEventHandler([In, ComAliasName("IomOpticsRCW.enBeam")] enBeam beam, [In, ComAliasName("IomOpticsRCW.enForcedBlankState")] enForcedBlankState State);

    [ComVisible(false)]
    public delegate void IColumn2Events2_GunBlankerBlankingChangedEventHandler([In] bool blanked);

    [ComVisible(false)]
    public delegate void IColumn2Events2_ObjectiveModeAllowedChangedEventHandler([In] bool allowed);

    [ComVisible(false)]
    public delegate void IColumn2Events2_ScanRotationChangedEventHandler([In] double val);

    /// <summary>
    /// Unlike IColumn2Events2, this handler receives the mode already typed as IColumnMode2.
    /// </summary>
    [ComVisible(false)]
    public delegate void IColumn2Events_ColumnModeChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

    [ComVisible(false)]
    public delegate void IColumn2Events_ForcedBlankStateChangedEventHandler([In, ComAliasName("IomOpticsRCW.enBeam")] enBeam beam, [In, ComAliasName("IomOpticsRCW.enForcedBlankState")] enForcedBlankState State);

    [ComVisible(false)]
    public delegate void IColumn2Events_GunBlankerBlankingChangedEventHandler([In] bool blanked);

    [ComVisible(false)]
    public delegate void IColumn2Events_ObjectiveModeAllowedChangedEventHandler([In] bool allowed);

    [ComVisible(false)]
    public delegate void IColumn2Events_ScanRotationChangedEventHandler([In] double val);

    /// <summary>
    /// Column control is exposed through explicit Get and Set methods rather than properties. Each
    /// getter's return value is the native retval, and failures throw.
    /// </summary>
    [Guid("68ABB766-8823-47FD-9101-9803E0C0C3B9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IColumn2_1
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IColumnMode2 GetMode();
        /// <summary>
        /// SetMode takes an IColumnMode2 interface pointer, so the mode object must be a COM object
        /// that exposes that interface.
        /// </summary>
        void SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
        double GetScanRotation();
        void SetScanRotation([In] double Angle);
        void BlankBeam();
        void UnblankBeam();
        bool GetBeamBlanked();
        [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
        enForcedBlankState GetForcedBlankState();
    }

    /// <summary>
    /// The eight methods have the same order and signatures as IColumn2_1. Even so, the runtime
    /// treats the two as distinct interfaces because their Guids differ. Casting an object to one
    /// does not make it usable as the other without its own QueryInterface.
    /// </summary>
    [Guid("31F597E4-56D5-47C8-8035-913B47F8B9CF"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IColumn2_2
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IColumnMode2 GetMode();
        void SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
        double GetScanRotation();
        void SetScanRotation([In] double Angle);
        void BlankBeam();
        void UnblankBeam();
        bool GetBeamBlanked();
        [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
        enForcedBlankState GetForcedBlankState();

    }
}
