/*
 * Maps STEM acquisition enums (offset mode and detector bit depth) and the scan state from the
 * IomAcquisitionStemRCW and IomAcquisitionScanRCW types to the Omp interface types. Bit depth is
 * converted in both directions, and the two switches are inverses, so a round trip Bpp16 →
 * StemDetectorBitDepth16 → Bpp16 returns the input. Every method throws
 * ArgumentOutOfRangeException on an unlisted value instead of choosing a fallback. Adding a member
 * to any of these enums therefore needs a matching case here.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class AcquisitionStemConversions
    {
        /// <summary>
        /// The Omp side has only fixed and adaptive offset modes, so any other Iom value throws.
        /// </summary>
        public static OffsetMode ToOmpOffsetMode(this IomAcquisitionStemRCW.OffsetMode offsetMode)
        {
            switch (offsetMode)
            {
                case IomAcquisitionStemRCW.OffsetMode.OffsetModeFixed:
                    return OffsetMode.Fixed;
                case IomAcquisitionStemRCW.OffsetMode.OffsetModeAdaptive:
                    return OffsetMode.Adaptive;
                default:
                    throw new ArgumentOutOfRangeException(nameof(offsetMode), offsetMode, null);
            }
        }

        public static StemDetectorBitDepth ToOmpStemDetectorBitDepth(this IomAcquisitionStemRCW.StemDetectorBitDepth stemDetectorBitDepth)
        {
            switch (stemDetectorBitDepth)
            {
                case IomAcquisitionStemRCW.StemDetectorBitDepth.StemDetectorBitDepth8:
                    return StemDetectorBitDepth.Bpp8;
                case IomAcquisitionStemRCW.StemDetectorBitDepth.StemDetectorBitDepth16:
                    return StemDetectorBitDepth.Bpp16;
                default:
                    throw new ArgumentOutOfRangeException(nameof(stemDetectorBitDepth), stemDetectorBitDepth, null);
            }
        }

        /// <summary>
        /// Inverse of ToOmpStemDetectorBitDepth. Keep the two case lists in step when adding a bit
        /// depth, or one direction will throw for it.
        /// </summary>
        public static IomAcquisitionStemRCW.StemDetectorBitDepth ToIomStemDetectorBitDepth(this StemDetectorBitDepth stemDetectorBitDepth)
        {
            switch (stemDetectorBitDepth)
            {
                case StemDetectorBitDepth.Bpp8:
                    return IomAcquisitionStemRCW.StemDetectorBitDepth.StemDetectorBitDepth8;
                case StemDetectorBitDepth.Bpp16:
                    return IomAcquisitionStemRCW.StemDetectorBitDepth.StemDetectorBitDepth16;
                default:
                    throw new ArgumentOutOfRangeException(nameof(stemDetectorBitDepth), stemDetectorBitDepth, null);
            }
        }

        /// <summary>
        /// Reads the scan wrapper's enum even though it sits in this class. All four scan states
        /// map by name, so Waiting and Terminating stay distinct from Running and Stopped.
        /// </summary>
        public static ScanState ToOmpScanState(this IomAcquisitionScanRCW.ScanState scanState)
        {
            switch (scanState)
            {
                case IomAcquisitionScanRCW.ScanState.ScanStateStopped:
                    return ScanState.Stopped;
                case IomAcquisitionScanRCW.ScanState.ScanStateRunning:
                    return ScanState.Running;
                case IomAcquisitionScanRCW.ScanState.ScanStateWaiting:
                    return ScanState.Waiting;
                case IomAcquisitionScanRCW.ScanState.ScanStateTerminating:
                    return ScanState.Terminating;
                default:
                    throw new ArgumentOutOfRangeException(nameof(scanState), scanState, null);
            }
        }
    }
}
