/*
 * Starts a smart frame integration grab and checks its parameters beforehand, on a dual interface
 * derived from IAction. AreSmartFrameIntegrationParametersValid takes the same twelve parameters,
 * in the same order, as StartSmartFrameIntegration and adds an out BSTR Hint. One argument list
 * can therefore be checked first and then started unchanged.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B0C67491-3806-4E95-B66A-B41F2F288B9D"), ComImport, TypeLibType((short) 0x1040)]
    public interface IMultipleSmartGrabFrameAction : IAction
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Start([In] Rendario.XT.Common.gen.enCallType CallType);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Cancel();
        /// <summary>
        /// Unlike Start in this interface, it takes no CallType argument.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        void StartSmartFrameIntegration([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] bool IsHDR, [In] bool SFIAutoterminated);
        /// <summary>
        /// Returns a bool and fills Hint as an out BSTR, so the caller passes no value in for Hint.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        bool AreSmartFrameIntegrationParametersValid([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] bool IsHDR, [In] bool SFIAutoterminated, [MarshalAs(UnmanagedType.BStr)] out string Hint);
    }
}
