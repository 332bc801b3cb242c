namespace IomAcquisitionConnectionRCW
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The acquisition objects (detectors, devices) the acquisition server hands out; callers
    /// count and enumerate them and cast each to the interface they look for.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAcquisitionObjectCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        object this[int index] { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [DispId(1)]
        int Count { get; }
    }

    /// <summary>
    /// The acquisition object model of the instrument: it finds the devices that implement the
    /// interface whose IID is passed. The IID of this interface is not in the files; the one
    /// below is made from its name, so it only matches the stand-in server.
    /// </summary>
    [ComImport, Guid("AB1111CA-B235-53AA-9488-AF78C441B2AA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAcquisitionObjectmodel2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcquisitionObjectCollection FindDevices([In] ref Guid iid);
    }
}
