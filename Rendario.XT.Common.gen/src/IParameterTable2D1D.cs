namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("48C91C3A-A11F-4216-A6FA-0D699DC8608C")]
    public interface IParameterTable2D1D
    {
        /// <summary>
        /// Takes both indexes and returns the cell's two axis input values together with its
        /// output.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetEntry([In] int IndexI, [In] int IndexJ, out double InputValueI, out double InputValueJ, out double OutputValue);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOutputValue([In] int IndexI, [In] int IndexJ, [In] double OutputValue);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInputValueI([In] int IndexI, [In] double InputValueI);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInputValueJ([In] int IndexJ, [In] double InputValueJ);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOutputValue([In] double InputValueI, [In] double InputValueJ, out double OutputValue);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeTable([In] double OutputValue);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSize(out int SizeI, out int SizeJ);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLimits(out double OutputValueMin, out double OutputValueMax);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetIndexI([In, Out] ref double InputValueI, out int IndexI);
        /// <summary>
        /// Works like GetIndexI but along the J axis, and can also write back a changed
        /// InputValueJ.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetIndexJ([In, Out] ref double InputValueJ, out int IndexJ);
    }
}
