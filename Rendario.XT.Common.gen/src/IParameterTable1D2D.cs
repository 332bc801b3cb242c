/*
 * Declares the one-input, two-output form of the table interface, where each entry pairs one input
 * double with an X and a Y output. Setters, lookups, GetLimits and InitializeTable all carry X and
 * Y side by side. Indexes are single ints, as in IParameterTable1D1D. The interface is dual, so
 * declaration order and DispIds fix both the vtable slots and the dispatch IDs.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0CFFE39D-EE34-49D7-B4A8-5AB480BEA3F2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IParameterTable1D2D
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetEntry([In] int Index, out double InputValue, out double OutputValueX, out double OutputValueY);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOutputValue([In] int Index, [In] double OutputValueX, [In] double OutputValueY);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInputValue([In] int Index, [In] double InputValue);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOutputValue([In] double InputValue, out double OutputValueX, out double OutputValueY);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeTable([In] double OutputValueX, [In] double OutputValueY);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSize(out int Size);
        /// <summary>
        /// Returns the minimum and maximum of each output component separately, in the order X min,
        /// X max, Y min, Y max.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLimits(out double OutputValueXMin, out double OutputValueXMax, out double OutputValueYMin, out double OutputValueYMax);
        /// <summary>
        /// InputValue is a ref parameter in both directions; the value held after the call may
        /// differ from the one passed in.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetIndex([In, Out] ref double InputValue, out int Index);
    }
}
