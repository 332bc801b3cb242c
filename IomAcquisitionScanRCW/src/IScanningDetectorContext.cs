namespace IomAcquisitionScanRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IomAcquisitionCoreRCW;

    /// <summary>
    /// The context of a detector that acquires while the beam scans: the detector it belongs to
    /// and the image pipeline output it fills. The EDX and STEM detector contexts restate both.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanningDetectorContext
    {
        Detector2 Detector { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        Rendario.Imaging.gen.Pipeline.IPipelineSource Output { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
