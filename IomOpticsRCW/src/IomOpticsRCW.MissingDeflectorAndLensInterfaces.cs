namespace IomOpticsRCW
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Version 3 of the image DC deflector: its raw shift and its tilt.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IImageDcDeflector3
    {
        IImageDcDeflectorAlignments2 Alignments { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        Rendario.Common.gen.CoordinateFloat RawShift { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        Rendario.Common.gen.CoordinateFloat Tilt { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// A condenser lens. No caller uses a member of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICondenserLens
    {
    }

    /// <summary>
    /// The illuminator. No caller uses a member of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IIlluminator
    {
    }
}
