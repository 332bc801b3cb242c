namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C422386D-F907-4230-B66F-D962E88F18CA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IParameterTable2D2D
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetEntry([In] int IndexI, [In] int IndexJ, out double InputValueI, out double InputValueJ, out double OutputValueX, out double OutputValueY);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOutputValue([In] int IndexI, [In] int IndexJ, [In] double OutputValueX, [In] double OutputValueY);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInputValueI([In] int IndexI, [In] double InputValueI);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInputValueJ([In] int IndexJ, [In] double InputValueJ);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOutputValue([In] double InputValueI, [In] double InputValueJ, out double OutputValueX, out double OutputValueY);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeTable([In] double OutputValueX, [In] double OutputValueY);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSize(out int SizeI, out int SizeJ);
        /// <summary>
        /// Returns four values in the order X min, X max, Y min, Y max.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLimits(out double OutputValueXMin, out double OutputValueXMax, out double OutputValueYMin, out double OutputValueYMax);
        /// <summary>
        /// The ref parameter may come back changed, as with GetIndexJ below.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetIndexI([In, Out] ref double InputValueI, out int IndexI);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetIndexJ([In, Out] ref double InputValueJ, out int IndexJ);
    }
}
