/*
 * Per-item form of the hint query. Given an item string, it returns the module ID, hint ID and
 * VARIANT parameters, the same values IHint.GetHint gives for the whole object.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7C7DC474-E544-47E4-AD19-93A1DB0C8F9C")]
    public interface IMultiHint
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetHintForItem([In, MarshalAs(UnmanagedType.BStr)] string Item, [MarshalAs(UnmanagedType.BStr)] out string moduleID, out int hintID, [MarshalAs(UnmanagedType.Struct)] out object @params);
    }
}
