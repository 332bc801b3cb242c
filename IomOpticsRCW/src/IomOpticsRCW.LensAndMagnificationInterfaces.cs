/*
 * Declares managed views of COM interfaces for lens, magnification, deflector alignment,
 * normalization and connection objects, so .NET code can call a COM server through runtime
 * callable wrappers. Every interface is ComImport with an IUnknown-based layout. Each call
 * therefore goes through the vtable slot given by its member's position in declaration order, and
 * the GUID picks the interface during QueryInterface. Collections hand out lens and magnification
 * objects by enum or index, and lenses expose property and alignment sub-objects. Members typed as
 * object return raw IUnknown pointers that callers cast to a specific interface.
 */
namespace IomOpticsRCW
{
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coordinate pairs here cross the boundary as interface pointers. A getter hands back a COM
    /// object reference and a setter passes one in, instead of a flat value. Keep the member order
    /// as written, because each accessor's vtable slot follows from its position.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00B902E4-4AEE-4A67-B92F-8AA9F3BC4B22")]
    public interface IImageDcDeflectorAlignments2 : IDcDeflectorAlignments2
    {
        [DispId(0x60030000)]
        Rendario.Common.gen.CoordinateFloat Tilt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60030002)]
        Rendario.Common.gen.CoordinateFloat Shift
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60030004)]
        Rendario.Common.gen.CoordinateFloat TiltPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60030006)]
        Rendario.Common.gen.CoordinateFloat ShiftPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60030008)]
        Rendario.Common.gen.CoordinateFloat LowerCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Read-only and returned as a bare IUnknown. Callers must cast it to a concrete interface,
        /// which issues QueryInterface and throws InvalidCastException if the object does not
        /// support that interface.
        /// </summary>
        [DispId(0x6003000a)]
        object ShiftWobbler
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        /// <summary>
        /// Declared after ShiftWobbler's getter, so its get and set slots come last. Moving it
        /// above any earlier member would send every later call to the wrong server method.
        /// </summary>
        [DispId(0x60040000)]
        Rendario.Common.gen.CoordinateFloat MagnificationDependentShiftCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// Transfer data moves as records. FreeMagnification comes back by value, and the excitation
    /// table arrives as a SAFEARRAY of VT_RECORD that the marshaler turns into a managed struct
    /// array.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("72A5E642-5D92-4CDE-A727-86EEE76AD800")]
    public interface IImagingOpticsTransferParameters
    {
        [DispId(0x60030000)]
        FreeMagnificationValue FreeMagnification
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-only. The managed array is built from the returned SAFEARRAY, so editing its
        /// elements does not change the server's table unless the array is sent back through a
        /// call.
        /// </summary>
        [DispId(0x60030001)]
        ProjectionLensExcitation[] ProjectionLensExcitationTable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
            get;
        }
        /// <summary>
        /// Takes a table in the same record layout that ProjectionLensExcitationTable returns, so a
        /// table read from that property can be edited and passed straight in. The [In] marking
        /// means the array is only marshalled toward the server, and nothing is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        FreeMagnificationValue CalculateFreeMagnification([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ProjectionLensExcitation[] projectionLensExcitationTable);
    }

    /// <summary>
    /// Both members are untyped IUnknown references. A caller has to cast each result to the
    /// interface it needs before use.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("BD48BBC7-13C9-4430-80FB-080BF6B23727"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IIomOptics
    {
        [DispId(0x60030000)]
        object Column
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        [DispId(0x60030001)]
        object Optics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// Neither method takes arguments or returns data. Under default COM interop, a failing HRESULT
    /// from the server surfaces as a COMException, so connection errors arrive as exceptions rather
    /// than return codes.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("F4EC18B0-F8A5-4C83-8FC9-9D407D22BC46")]
    public interface IIomOpticsConnection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
    }

    /// <summary>
    /// Base lens contract. Id is read-only and tells which lens the object stands for, while
    /// OutputValue can be read and written as a double.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("B006FCB1-B5B2-4AFB-A241-87C3C765C740")]
    public interface ILens
    {
        [ComAliasName("IomOpticsRCW.enLens"), DispId(0x60030000)]
        enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }
        [DispId(0x60030001)]
        double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("01EC71AF-0B70-4C9B-89C3-0875CD020356")]
    public interface ILensCollection
    {
        /// <summary>
        /// DispId 0 marks this indexer as the default member for late-bound callers. Lenses are
        /// looked up by their enLens value, not by position.
        /// </summary>
        [DispId(0)]
        ILens this[[In, ComAliasName("IomOpticsRCW.enLens")] enLens index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The custom marshaler wraps the server's IEnumVARIANT in an IEnumerator so foreach works.
        /// Each item comes out as object and must be cast to ILens.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// NominalMagnification and DisplayValue are read-only, while IsCalibrated,
    /// CalibratedMagnification and ImageRotation can be set. The bool crosses as VARIANT_BOOL, the
    /// COM interop default for interface members.
    /// </summary>
    [ComImport, Guid("7487D112-DE2E-47A9-8526-68DD5BACB1CF"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMagnification
    {
        [DispId(0x60030000)]
        double NominalMagnification
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030001)]
        double DisplayValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030002)]
        bool IsCalibrated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(0x60030004)]
        double CalibratedMagnification
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(0x60030006)]
        double ImageRotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [ComAliasName("IomOpticsRCW.enMagnificationSubMode"), DispId(0x60030008)]
        enMagnificationSubMode MagnificationSubMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enMagnificationSubMode")]
            get;
        }
    }

    /// <summary>
    /// Count and the index are both unsigned 32-bit values, so loops are easiest written with uint
    /// counters. A bad index is reported by the server as a failing HRESULT, which becomes an
    /// exception. The enumerator yields objects to cast to IMagnification.
    /// </summary>
    [ComImport, Guid("640497A5-157D-4B93-8B68-8A0E0B78ED25"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMagnificationCollection
    {
        [DispId(0x60030000)]
        uint Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0)]
        IMagnification this[[In] uint index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("56412D1D-C509-45D0-83A9-0AFF2AB0DFB4")]
    public interface IMagnificationSeriesReferencePlane
    {
        /// <summary>
        /// IndexerName exposes this two-argument getter as the DistanceFromPumpingAperture
        /// property, yet C# callers still write obj[columnMode, highTension]. The column mode
        /// object is passed as a raw IUnknown.
        /// </summary>
        [IndexerName("DistanceFromPumpingAperture"), DispId(0x60030000)]
        double this[[In, MarshalAs(UnmanagedType.IUnknown)] object columnMode, [In] double highTension]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Although it derives from ILens, this interface repeats Id and OutputValue. The CLR does not
    /// place inherited members in a ComImport interface's vtable, so restating them puts them in
    /// the first slots ahead of Alignments. Removing them would shift every call by two slots.
    /// </summary>
    [ComImport, Guid("B1E82C57-C5F7-43A2-A1F9-AF492024C7CE"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMiniCondenserLens : ILens
    {
        [ComAliasName("IomOpticsRCW.enLens"), DispId(0x60030000)]
        enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }
        [DispId(0x60030001)]
        double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Strongly typed, so the returned pointer is already queried for
        /// IMiniCondenserLensAlignments and needs no cast.
        /// </summary>
        [DispId(0x60040000)]
        IMiniCondenserLensAlignments Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// InputValue is the current settable input. The indexer, exposed as InputValueForMode, reads
    /// the value for a given probe mode and cannot be written.
    /// </summary>
    [ComImport, Guid("924EF8BC-E8FD-4B69-B36D-8C0FDA684D5F"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMiniCondenserLensAlignments
    {
        [DispId(0x60030000)]
        double InputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [IndexerName("InputValueForMode"), DispId(0x60030002)]
        double this[[In, ComAliasName("IomOpticsRCW.enProbeMode")] enProbeMode probMode]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("D9F6AF9F-95E2-4679-AD10-27A9FFA3C7F9")]
    public interface INormalization
    {
        /// <summary>
        /// The enum array goes as a SAFEARRAY of VT_I4, so each enNormalization element crosses as
        /// a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Execute([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] enNormalization[] val);
    
        /// <summary>
        /// This property has no DispId or MethodImpl markings, yet its get and set still take the
        /// vtable slots right after Execute.
        /// </summary>
        bool AutoNormalizeEnabled { get; set; }
    }

    /// <summary>
    /// Both notifications take no arguments and return nothing, so a handler learns only that the
    /// event happened, with no details attached.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("491EB02A-6320-4824-AF09-8587300E41D3")]
    public interface INormalizationEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NormalizationStarted();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NormalizationFinished();
    }

    /// <summary>
    /// Its signature matches NormalizationFinished, with no parameters. ComVisible(false) keeps the
    /// delegate out of COM exposure.
    /// </summary>
    [ComVisible(false)]
    public delegate void INormalizationEvents_NormalizationFinishedEventHandler();

    /// <summary>
    /// Its signature matches NormalizationStarted. It is hidden from COM in the same way as the
    /// finished handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void INormalizationEvents_NormalizationStartedEventHandler();

    /// <summary>
    /// Repeats the ILens members so they fill the first vtable slots, then adds a typed
    /// LensProperties getter. That getter returns the first version of the properties interface
    /// directly.
    /// </summary>
    [ComImport, Guid("FB1CF0E8-6C57-424D-933D-ACD62D6ECE7D"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectiveLens : ILens
    {
        [DispId(0x60030000), ComAliasName("IomOpticsRCW.enLens")]
        enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }
        [DispId(0x60030001)]
        double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(0x60040000)]
        IObjectiveLensProperties LensProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Same slot layout as IObjectiveLens, with the restated members marked new to hide the base
    /// ones on purpose. LensProperties comes back untyped, so callers can cast it to
    /// IObjectiveLensProperties, IObjectiveLensProperties2 or IObjectiveLensProperties3, whichever
    /// the server object supports.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("73F94DC0-0602-4228-AD57-5B9896A56196"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectiveLens2 : ILens
    {
        [ComAliasName("IomOpticsRCW.enLens"), DispId(0x60030000)]
        new enLens Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enLens")]
            get;
        }
        [DispId(0x60030001)]
        new double OutputValue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(0x60040000)]
        object LensProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// Two read-only aberration coefficients returned as doubles.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("CFD306D3-DD5A-4EB1-90FB-B53A9C36DB12")]
    public interface IObjectiveLensProperties
    {
        [DispId(0x60030000)]
        double ChromaticAberrationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030001)]
        double SphericalAberrationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Not derived from the first version. It repeats both coefficients in the same slots and adds
    /// LensType after them, and its own GUID means it is reached by casting the properties object.
    /// </summary>
    [ComImport, Guid("6D081F56-51C0-4C20-AE7F-2D7EA9E1CE04"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IObjectiveLensProperties2
    {
        [DispId(0x60030000)]
        double ChromaticAberrationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030001)]
        double SphericalAberrationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030002), ComAliasName("IomOpticsRCW.enObjectiveLensType")]
        enObjectiveLensType LensType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enObjectiveLensType")]
            get;
        }
    }

    /// <summary>
    /// Keeps the three members of the second version in the same order and appends the read-only
    /// FocalDistance. A pointer of this type can serve code written against either earlier layout
    /// only after a separate cast to that interface.
    /// </summary>
    [ComImport, Guid("6FBDC713-0BBE-4A49-872B-4A310ED19B4C"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectiveLensProperties3
    {
        [DispId(0x60030000)]
        double ChromaticAberrationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030001)]
        double SphericalAberrationCoefficient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60030002), ComAliasName("IomOpticsRCW.enObjectiveLensType")]
        enObjectiveLensType LensType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomOpticsRCW.enObjectiveLensType")]
            get;
        }
        [DispId(0x60030003)]
        double FocalDistance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
