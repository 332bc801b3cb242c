/*
 * Describes an IUnknown-based COM interface for one sample. It offers read-only name, flag and
 * location values, a collection of IPostloadAction items reached through _NewEnum, the Index
 * indexer and Count, and three read/write identifier strings. Calls go through the vtable, so the
 * member order here fixes the slot layout, and each getter must stay before its setter; moving a
 * member shifts every later slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("29CE423B-DB62-44F2-9418-D4E889EEF698")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISample
    {
        [DispId(1610678272)]
        String Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read as a plain Int32, not converted to bool, so callers see whatever integer the object
        /// returns.
        /// </summary>
        [DispId(1610678273)]
        Int32 AllowSampleChange
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Returns the collection enumerator untyped, as a raw IUnknown wrapped in an object, so
        /// the caller must cast it to the enumerator interface it uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object _NewEnum();

        /// <summary>
        /// DispId 0 marks this indexer as the default member for dispatch clients; with Count it
        /// gives indexed access to the IPostloadAction items.
        /// </summary>
        [DispId(000)]
        IPostloadAction this[
            [In] Int32 Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678276)]
        Int32 Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1610678277)]
        String StagePositionFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Like AllowSampleChange, an Int32 rather than a bool.
        /// </summary>
        [DispId(1610678278)]
        Int32 SampleIsAvailable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1610678279)]
        HolderOffset SampleLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1610678280)]
        Double SampleRadius
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Read/write. From here on the listed dispatch IDs advance by two per property
        /// (1610678281, then 1610678283, 1610678285 and 1610678287), and they must stay as given
        /// for late-bound callers.
        /// </summary>
        [DispId(1610678281)]
        SampleTrackingType SampleTracking
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Each BSTR setter takes a managed string, and a null string is passed as a null BSTR. The
        /// order of In and MarshalAs on a setter parameter makes no difference.
        /// </summary>
        [DispId(1610678283)]
        String BatchID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678285)]
        String WaferID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(1610678287)]
        String ContainerID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
