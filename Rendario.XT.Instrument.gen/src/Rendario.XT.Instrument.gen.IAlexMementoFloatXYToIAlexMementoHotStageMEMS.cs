/*
 * Declares COM interop interfaces that let .NET code read named sections of values from a COM
 * object. Each interface begins with the same three members inherited from IMementoSection: an
 * Items collection, Find by name, and Name for an item. It then adds section-specific properties,
 * and every one of those properties is read-only. Some properties return further section
 * interfaces, so a caller walks from the GIS section to its two ports, or from illumination to its
 * bright and dark field sections. The runtime supplies every member body, so no managed state or
 * logic lives here. All results come from the COM object behind the interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// The Guid is the interface identity used in QueryInterface, so it must match the COM side
    /// exactly. ComImport marks the type as defined in COM. TypeLibType 4288 is FDual |
    /// FNonExtensible | FDispatchable, so the interface can be called early-bound through its
    /// vtable or late-bound through IDispatch by DispId.
    /// </summary>
    [Guid("402B443B-4F8B-4BD2-AB18-767C682AFA8F")]
    [ComImport]
    [TypeLibType(4288)]
    public interface IAlexMementoFloatXY : IMementoSection
    {
        /// <summary>
        /// Items, Find and Name repeat IMementoSection because a ComImport interface's vtable is
        /// built only from the members it declares itself, in declaration order. They must stay
        /// first and in this order, or early-bound calls land on the wrong slot.
        /// </summary>
        [DispId(1)]
        IMementoItems Items
        {
            // InternalCall leaves the body to the runtime, which forwards the call to the COM
            // object. MarshalAs Interface wraps the returned COM pointer in a runtime callable
            // wrapper.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Find sends Name across as a BSTR and returns a wrapped item interface. What comes back
        /// for a name the section lacks is decided by the COM object, not by anything here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Name goes the other way: it takes an item interface and returns a BSTR, which the
        /// marshaler turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Section-specific DispIds count up from 0x60030000 in declaration order, separate from
        /// the shared ids 1 to 3. Late-bound callers dispatch on these ids rather than the property
        /// names.
        /// </summary>
        [DispId(0x60030000)]
        double x
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        [DispId(0x60030001)]
        double y
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }
    }

    /// <summary>
    /// Follows the same dual pattern as the XY section: one BSTR property and five double
    /// properties after the shared members.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("F12907B0-D791-45D1-AB4D-6CA59C0767C5")]
    [ComImport]
    public interface IAlexMementoFluorescenceLightMicroscope : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Mode is the only string in this section and is marshaled from a BSTR. The five doubles
        /// that follow pass through unchanged, with no MarshalAs needed.
        /// </summary>
        [DispId(0x60030000)]
        string Mode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        [DispId(0x60030001)]
        double LedWavelenght
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }

        [DispId(0x60030002)]
        double LedIntensity
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
        }

        [DispId(0x60030003)]
        double ObjectivePosition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            get;
        }

        [DispId(0x60030004)]
        double Gain
        {
            [DispId(0x60030004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030005)]
        double ExposureTime
        {
            [DispId(0x60030005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// A section whose two port properties return the same port interface type, so both ports are
    /// read through one set of members.
    /// </summary>
    [ComImport]
    [TypeLibType(4288)]
    [Guid("F211AE00-5D09-4684-AC35-6958445D1FFC")]
    public interface IAlexMementoGIS : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Number is a plain 32-bit int with no marshaling conversion.
        /// </summary>
        [DispId(0x60030000)]
        int Number
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        /// <summary>
        /// Port1 and Port2 share the type IAlexMementoGISPort but have distinct DispIds. Each call
        /// returns a wrapper around whatever pointer the COM object hands back, and a null pointer
        /// arrives as null.
        /// </summary>
        [DispId(0x60030001)]
        IAlexMementoGISPort Port1
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60030001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030002)]
        IAlexMementoGISPort Port2
        {
            [DispId(0x60030002)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// A port section combining two BSTR strings, two enums and a bool after the shared members.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("CF7AE105-EEA0-4EED-B80E-99B0F41B27BD")]
    [ComImport]
    public interface IAlexMementoGISPort : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        [DispId(0x60030000)]
        string GasType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x60030000)]
            get;
        }

        /// <summary>
        /// The enum properties carry no MarshalAs, so they cross as their underlying integer. A
        /// value outside the declared enum members still arrives unchanged rather than failing.
        /// </summary>
        [DispId(0x60030001)]
        enGISHeaterState HeaterState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }

        [DispId(0x60030002)]
        enGISNeedleState NeedleState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
        }

        /// <summary>
        /// With no MarshalAs, bool uses the COM interop default of VARIANT_BOOL.
        /// </summary>
        [DispId(0x60030003)]
        bool GasFlow
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            get;
        }

        [DispId(0x60030004)]
        string Port
        {
            [DispId(0x60030004)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// An illumination section whose two specific members are themselves section interfaces, one
    /// for bright field and one for dark field. Each has its own shared Items, Find and Name.
    /// </summary>
    [TypeLibType(4288)]
    [ComImport]
    [Guid("3FF86B96-299B-46BB-910E-AE108308B091")]
    public interface IAlexMementoHiResIllumination : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// BrightField and DarkField have different return interface types. Each wrapper supports
        /// only the Guid of its own type when cast.
        /// </summary>
        [DispId(0x60030000)]
        IAlexMementoIlluminationBright BrightField
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60030000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030001)]
        IAlexMementoIlluminationDark DarkField
        {
            [DispId(0x60030001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// A detector section mixing two bools, two doubles and an int. The bools cross as
    /// VARIANT_BOOL, as in the GIS port.
    /// </summary>
    [ComImport]
    [Guid("502EB74C-A476-4256-8B70-DC9ED7EB77E2")]
    [TypeLibType(4288)]
    public interface IAlexMementoHiResOpticalDetector : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        [DispId(0x60030000)]
        bool Available
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        [DispId(0x60030001)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }

        [DispId(0x60030002)]
        double Contrast
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
        }

        [DispId(0x60030003)]
        double Brightness
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            get;
        }

        /// <summary>
        /// WhiteBalance is an int rather than a double like the neighbouring Contrast and
        /// Brightness, so callers read it as a whole number.
        /// </summary>
        [DispId(0x60030004)]
        int WhiteBalance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030004)]
            get;
        }
    }

    /// <summary>
    /// This interface and IAlexMementoHotStageHVHS below declare identical members with identical
    /// DispIds but different Guids, making them separate COM interfaces. A cast to either succeeds
    /// only if the object answers QueryInterface for that Guid, so one cannot stand in for the
    /// other.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("9A615B9F-45CF-4767-A5DA-97FA4E5EF39A")]
    [ComImport]
    public interface IAlexMementoHotStage : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        [DispId(0x60030000)]
        double ActualTemperature
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        [DispId(0x60030001)]
        double TargetTemperature
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }

        [DispId(0x60030002)]
        double SampleBias
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
        }

        [DispId(0x60030003)]
        double ShieldBias
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            get;
        }
    }

    /// <summary>
    /// The member list matches IAlexMementoHotStage slot for slot. Only the Guid tells the runtime
    /// which interface is being requested.
    /// </summary>
    [ComImport]
    [Guid("F0D271F0-564D-4552-8BCE-B05BFAE21B6B")]
    [TypeLibType(4288)]
    public interface IAlexMementoHotStageHVHS : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        [DispId(0x60030000)]
        double ActualTemperature
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        [DispId(0x60030001)]
        double TargetTemperature
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }

        [DispId(0x60030002)]
        double SampleBias
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
        }

        [DispId(0x60030003)]
        double ShieldBias
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            get;
        }
    }

    /// <summary>
    /// The MEMS stage orders its shared readings differently: ActualTemperature sits at 0x60030003
    /// here, against 0x60030000 in the two other hot stages. Code that uses raw DispIds or vtable
    /// positions must choose them per interface.
    /// </summary>
    [Guid("E662BCA0-4EE7-4095-B38D-81F3F0295FBD")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IAlexMementoHotStageMEMS : IMementoSection
    {
        [DispId(1)]
        IMementoItems Items
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// Seven double readings follow, with ids running 0x60030000 to 0x60030006 in declaration
        /// order. Inserting a member anywhere but the end would shift later vtable slots and
        /// misroute early-bound calls.
        /// </summary>
        [DispId(0x60030000)]
        double HeatingCurrent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            get;
        }

        [DispId(0x60030001)]
        double HeatingVoltage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            get;
        }

        [DispId(0x60030002)]
        double TargetTemperature
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030002)]
            get;
        }

        [DispId(0x60030003)]
        double ActualTemperature
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            get;
        }

        [DispId(0x60030004)]
        double HeatingPower
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030004)]
            get;
        }

        /// <summary>
        /// SampleBias is 0x60030005 here but 0x60030002 in the other hot stages, for the same
        /// per-interface reason as ActualTemperature.
        /// </summary>
        [DispId(0x60030005)]
        double SampleBias
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030005)]
            get;
        }

        [DispId(0x60030006)]
        double SampleResistance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030006)]
            get;
        }
    }
}
