/*
 * Extends IAction with start, abort and cancel calls and with two smart frame integration methods.
 * Both of those methods take the same eleven scan parameters in the same order.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("4AB00715-38C5-4468-81AC-267DC01188F5"), ComImport, TypeLibType(0x1040)]
    public interface ISmartGrabFrameAction : IAction
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Start([In] Rendario.XT.Common.gen.enCallType CallType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Cancel();
        /// <summary>
        /// Starts the integration with the given image size, depth, dwell time, frame count, line
        /// integration, interlacing and five flags. It returns nothing, so a failure surfaces as a
        /// COM error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void StartSmartFrameIntegration([In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] bool IsHDR, [In] bool SFIAutoterminated);
        /// <summary>
        /// Takes exactly the same arguments as StartSmartFrameIntegration, so a caller can check a
        /// parameter set before starting. It returns the verdict as a bool and fills Hint, a BSTR,
        /// through the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        bool AreSmartFrameIntegrationParametersValid([In] int ImageWidth, [In] int ImageHeight, [In] int ImageDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In] bool DriftCorrected, [In] bool ContinuousScan, [In] bool IsHDR, [In] bool SFIAutoterminated, [Out, MarshalAs(UnmanagedType.BStr)] out string Hint);
    }
}
