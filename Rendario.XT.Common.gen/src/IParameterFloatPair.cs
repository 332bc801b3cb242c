/*
 * Dual interface for a two-component floating-point parameter, read and written as an X and Y
 * pair.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), DefaultMember("GetValue"), Guid("F0D09AEC-FBD2-49EE-B2F7-8428CA2DB2A0"), ComImport]
    public interface IParameterFloatPair
    {
        /// <summary>
        /// DispId 0 makes GetValue the default member for late-bound callers, consistent with the
        /// DefaultMember attribute.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetValue(out double pValueX, out double pValueY);
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] double ValueX, [In] double ValueY);
        /// <summary>
        /// Returns both ranges in the order minimum X, maximum X, minimum Y, maximum Y.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Limits(out double pMinX, out double pMaxX, out double pMinY, out double pMaxY);
    }
}
