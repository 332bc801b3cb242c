/*
 * IDispatch event interface that pushes hint changes with the same three values IHint.GetHint
 * returns.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("69F26E95-5C0E-4915-9CCD-E4A3A984412B"), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IHintEvents
    {
        /// <summary>
        /// The source fires this event by DispId 1, so that number must stay as declared.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnHintChanged([In, MarshalAs(UnmanagedType.BStr)] string moduleID, [In] int hintID, [In, MarshalAs(UnmanagedType.Struct)] object @params);
    }

    /// <summary>
    /// The delegate mirrors the event signature so a managed handler can subscribe, and
    /// ComVisible(false) keeps it out of COM exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void IHintEvents_OnHintChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string moduleID, [In] int hintID, [In, MarshalAs(UnmanagedType.Struct)] object @params);
}
