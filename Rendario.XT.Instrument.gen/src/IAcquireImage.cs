/*
 * Acquisition interface based on IUnknown, so the runtime calls its methods by vtable slot. That
 * makes declaration order binding. The full-frame and partial-frame methods take the same scan
 * settings, file name format, preview resolution and call type, so callers can switch between them
 * with little change.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("0049510C-AF0D-42ED-93A0-19FAC81CE1A4")]
    [InterfaceType(1)]
    [TypeLibType(64)]
    public interface IAcquireImage
    {
        [DispId(1610678272)]
        void AcquireImageToFile([In] int ResolutionX, [In] int ResolutionY, [In] int BitDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In][MarshalAs(UnmanagedType.BStr)] string FileNameFormat, [In] int PreviewResolutionX, [In] int PreviewResolutionY, [In] enCallType CallType);

        /// <summary>
        /// Between the file name format and the preview resolution, this method adds a sub-region
        /// given by origin x0, y0 and size Width, Height.
        /// </summary>
        [DispId(1610678273)]
        void AcquirePartialImageToFile([In] int ResolutionX, [In] int ResolutionY, [In] int BitDepth, [In] double DwellTime, [In] int FrameCount, [In] int LineIntegration, [In] int ScanInterlacing, [In][MarshalAs(UnmanagedType.BStr)] string FileNameFormat, [In] int x0, [In] int y0, [In] int Width, [In] int Height, [In] int PreviewResolutionX, [In] int PreviewResolutionY, [In] enCallType CallType);
    }

}
