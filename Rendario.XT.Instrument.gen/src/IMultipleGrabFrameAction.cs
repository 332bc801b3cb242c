/*
 * Starts a multi-frame grab through a family of start methods that take more and more scan
 * parameters, plus HoldOn and Resume, which take no arguments, on a dual interface derived from
 * IAction. Most variants keep the earlier parameters in order and add new ones, and CallType is
 * always last. Arguments bind by position, so passing them in the wrong order still compiles.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("86C210C2-718E-40FB-9D29-27C629F0226B"), TypeLibType((short) 0x1040), ComImport]
    public interface IMultipleGrabFrameAction : IAction
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Start([In] Rendario.XT.Common.gen.enCallType CallType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Abort();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void StartEx([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] int Width, [In] int Height, [In] int Depth, [In] double DwellTime, [In] int FrameCount, [In] Rendario.XT.Common.gen.enCallType CallType);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void HoldOn();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void Resume();
        /// <summary>
        /// Adds LineIntegration and ScanInterlacing after FrameCount to the StartEx parameters.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void StartAdvanced([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] int Width, [In] int Height, [In] int Depth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] Rendario.XT.Common.gen.enCallType CallType);
        /// <summary>
        /// Adds DriftCorrected and ContinuousScan, which are bools marshaled as VARIANT_BOOL by
        /// default; because they sit side by side, swapping the two arguments still compiles.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void StartAdvanced2([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] int Width, [In] int Height, [In] int Depth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] Rendario.XT.Common.gen.enCallType CallType);
        /// <summary>
        /// Replaces Width, Height and Depth with double ScanWidth, ScanOffsetX and ScanOffsetY
        /// followed by ImageWidth, ImageHeight and ImageDepth, giving fourteen parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        void StartAdvanced3([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] double ScanWidth, [In] double ScanOffsetX, [In] double ScanOffsetY, [In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] Rendario.XT.Common.gen.enCallType CallType);
        /// <summary>
        /// Same as StartAdvanced3 with AverageFrames inserted after FrameCount, giving fifteen
        /// parameters; this moves LineIntegration and every later argument one place to the right.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        void StartAdvanced4([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] double ScanWidth, [In] double ScanOffsetX, [In] double ScanOffsetY, [In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth, [In] double DwellTime, [In] int FrameCount, [In] bool AverageFrames, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] Rendario.XT.Common.gen.enCallType CallType);
    }
}
