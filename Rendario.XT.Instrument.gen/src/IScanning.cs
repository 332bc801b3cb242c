/*
 * Declares the dual COM interface through which scan resolution, raster geometry and timing
 * estimates are read and set on a native object; the runtime forwards every method. Resolution and
 * raster definition each come as a Get/Set pair that carries the same values in the same order.
 * The get_ methods are parameterized property getters that take every input as an argument and
 * return a computed figure. ApplyParameterSet hands over width, height, depth, dwell time, line
 * integration, interlacing and mains lock in one call.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("721521a8-36e2-408a-b94e-07be4e03de29"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IScanning
    {
        /// <summary>
        /// Returns all three values in one round trip. SetResolution takes the same Width, Height,
        /// Depth triple in the same order.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetResolution(out int Width, out int Height, out int Depth);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void SetResolution([In] int Width, [In] int Height, [In] int Depth);
        [SpecialName, DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_CalculatedFrameTime([In] int Width, [In] int Height, [In] double DwellTime);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestartScan();
        /// <summary>
        /// The 2 variants take the inputs of get_CalculatedFrameTime plus line integration and
        /// mains lock, each passed as an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19), SpecialName]
        double get_CalculatedLineTime2([In] int Width, [In] int Height, [In] double DwellTime, [In] int LineIntegration, [In] bool MainsLock);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        double get_CalculatedFrameTime2([In] int Width, [In] int Height, [In] double DwellTime, [In] int LineIntegration, [In] bool MainsLock);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b), SpecialName]
        int get_MaximalScanInterlacingParameterValue([In] int Width, [In] int Height, [In] double DwellTime, [In] int LineIntegration, [In] double RALeft, [In] double RARight, [In] double RATop, [In] double RABottom);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApplyParameterSet([In] int Width, [In] int Height, [In] int Depth, [In] double DwellTime, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool MainsLock);
        /// <summary>
        /// The out parameters of GetRasterDefinition mirror these six in the same order, so values
        /// read there can be passed straight back here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        void SetRasterDefinition([In] double ScanWidth, [In] double ScanOffsetX, [In] double ScanOffsetY, [In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        void GetRasterDefinition(out double ScanWidth, out double ScanOffsetX, out double ScanOffsetY, out int ImageWidth, out int ImageHeight, out int ImageDepth);
    }
}
