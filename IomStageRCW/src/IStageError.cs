/*
 * Declares the COM interface of a stage error object. AddInformation takes a code, status details
 * and an optional axis, and Clear takes nothing. HasError and HasWarning return VARIANT_BOOL,
 * GetFormattedString yields text beside an unsigned result, Log writes a message at a priority,
 * and Lock and Unlock are also exposed. Without an InterfaceType attribute the interface is dual,
 * so the vtable order must stay as declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [Guid("BB78240C-3640-479B-8817-B599BDD17996")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface IStageError
    {
        /// <summary>
        /// Callers that leave out axis pass the enum value 0x0f.
        /// </summary>
        [TypeLibFunc((short) 0x50), DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddInformation([In] int code, [In, ComAliasName("IomStageRCW.enErrorStatus")] enErrorStatus details,
            [In, Optional, ComAliasName("IomStageRCW.enStageAxis"), DefaultParameterValue((enStageAxis)0x0f)] enStageAxis axis);

        [DispId(1610743809), TypeLibFunc((short) 0x50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();

        /// <summary>
        /// The message comes back as a BSTR out parameter, separate from the returned UInt32.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        UInt32 GetFormattedString([Out, MarshalAs(UnmanagedType.BStr)] out string pszMessage);
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool HasError();
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool HasWarning();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Log([In, ComAliasName("IomStageRCW.enLogPriority")] enLogPriority priority, [In, MarshalAs(UnmanagedType.BStr)] string message);
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Lock();
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Unlock();
    }
}
