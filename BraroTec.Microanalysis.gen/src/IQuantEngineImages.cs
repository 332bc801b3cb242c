/*
 * Declares a COM interface that extends IEdsColoringEngineImages with per-element images and
 * read-only access to the coloring configuration.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    [ComImport]
    [Guid("E567576C-E29A-11ED-B5EA-0242AC120002")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineImages : IEdsColoringEngineImages
    {
        /// <summary>
        /// One call returns both items for the element chosen by atomic number: the image as the
        /// return value, and its metadata through the out parameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IMaImage GetElementImage([In] uint AtomicNumber, [MarshalAs(UnmanagedType.Interface)] out IQuantElementImageMetadata Metadata);
    
        IQuantColoringConfig ColoringConfig { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }
}
