namespace IomCoreRCW
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The connection to the TEM server: Connect opens it, and Instrument is the root of the
    /// server's object model.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IInstrument4Connection
    {
        void Connect();

        IInstrument4 Instrument { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The instrument: the column, the detectors and the sub-systems a client reaches from it.
    /// Sub-systems that come in several interface versions are handed out as objects, which the
    /// client casts to the version it supports.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IInstrument4
    {
        IColumn3 Column { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IDetectors Detectors { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IFluScreens FluScreens { [return: MarshalAs(UnmanagedType.Interface)] get; }

        object EnergyFilter { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object Acquisition { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object AutoLoader { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object Vacuum { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object IntegratedVibrationIsolationSystem { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object CommercialInfo { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object CmosProtector { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object Scan { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// Version 4_3 of the instrument; callers reach the acquisition object model through it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IInstrument4_3 : IInstrument4
    {
    }

    /// <summary>
    /// Version 4_4 of the instrument adds the user door hatch of the enclosure.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IInstrument4_4 : IInstrument4_3
    {
        object SampleLoader { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }

        object UserDoorHatch { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// The column: the optics, the source, the stage and the aperture mechanisms, and the column
    /// object of the optics server.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IColumn3
    {
        object Column { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object Optics { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object Source { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object Stage { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        IObjectCollection ApertureMechanisms { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Version 3_1 of the column hands out the second version of the aperture mechanisms.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IColumn3_1 : IColumn3
    {
        new IObjectCollection ApertureMechanisms { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Column : IColumn3
    {
    }

    /// <summary>
    /// The detectors of the instrument by kind; each kind is enumerated and cast to the detector
    /// interface the client supports.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDetectors
    {
        IObjectCollection Cameras2 { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IObjectCollection Stem { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IObjectCollection Edx { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The fluorescent screens; FluScreen2 is cast to the screen interface.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFluScreens
    {
        object FluScreen2 { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// A collection of server objects, counted and enumerated.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IObjectCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(1)]
        int Count { get; }
    }
}
