/*
 * Declares an IUnknown-based COM interface that builds an object from spectrum metadata and a uint
 * energies array and returns it as a bare IUnknown. A second method adds metadata to such an
 * object when it is passed back in, so the managed side never needs a typed interface for it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [InterfaceType((short)1)]
    [TypeLibType(0x100)]
    [Guid("655280F9-9394-45B7-8513-B3945D893B72")]
    public interface IColorSemEmsaUtils
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreateEmsaFromSpectrum(
            [In] [MarshalAs(UnmanagedType.Interface)] CoColorSemSpectrumMetadata metadata, [In] uint[] energies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddTauMetadataToEmsa([In] [MarshalAs(UnmanagedType.IUnknown)] object emsa);
    }
}
