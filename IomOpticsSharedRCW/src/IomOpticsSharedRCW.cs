using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsSharedRCW
{
    /// <summary>
    /// One field of view of the optics calibration. No caller reads a member of it; the optics
    /// alignments hand it out and the field of view collection holds it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFieldOfView
    {
    }

    /// <summary>
    /// The fields of view of the optics, as FieldOfViewCollectionClass of IomOpticsRCW implements
    /// it: count, index, enumeration and adding a calibration point.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFieldOfViewCollection
    {
        uint Count { get; }

        IFieldOfView this[[In] uint index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();

        void AddCalibrationPoint([In] double nominal_x, [In] double nominal_y, [In] double calibrated_x, [In] double calibrated_y);
    }
}
