/*
 * Declares a COM interface to a table in which each entry holds one input double and one output
 * double. Methods take an int index to read or write a single entry, or take an input value to
 * look up an output value or an index. Every result comes back through out parameters. With no
 * InterfaceType attribute the interface is dual, so both the declared method order and the DispIds
 * must be kept.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("6C752583-3036-4425-8799-CDBBBF69C52D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IParameterTable1D1D
    {
        /// <summary>
        /// Fills both out parameters with the entry at Index; how out-of-range indexes are handled
        /// is decided by the COM object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetEntry([In] int Index, out double InputValue, out double OutputValue);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOutputValue([In] int Index, [In] double OutputValue);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInputValue([In] int Index, [In] double InputValue);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOutputValue([In] double InputValue, out double OutputValue);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeTable([In] double OutputValue);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSize(out int Size);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLimits(out double OutputValueMin, out double OutputValueMax);
        /// <summary>
        /// InputValue travels in both directions, so the object may write a different value back;
        /// read it again after the call together with Index.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetIndex([In, Out] ref double InputValue, out int Index);
    }
}
