using System.Runtime.InteropServices;
using Rendario.Common.gen;

namespace Rendario.Imaging.gen.Scanning
{
    /// <summary>
    /// A scan pattern, for example a raster or a spot, as the scan and its tasks take it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPattern
    {
    }

    /// <summary>
    /// Where a scan frame is synchronised from.
    /// </summary>
    public enum SynchronizationSourceType
    {
        PROSCAN_ACQUIRE_NO_SYNC,
        PROSCAN_ACQUIRE_SYNC,
        PROSCAN_RAMP_ACQUIRE_SYNC,
        PROSCAN_RAMP_SCAN_GEN_SYNC,
        PROSCAN_SCAN_GEN_SYNC,
        USE_SCAN_DWELLTIME_SYNC,
        WaveformVerticalSync
    }

    /// <summary>
    /// What a scan waits for: each dwell time, or an external vertical frame trigger.
    /// </summary>
    public enum ScanSynchronizationType
    {
        SCAN_SYNC_DWELL_TIME,
        ExternVerticalFrame
    }

    /// <summary>
    /// A raster scan: its size in points, the dwell time in each point, the selected area of the
    /// full field and how it is synchronised.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRasterScan : IPattern
    {
        Size2DInt Size { get; }

        double DwellTime { get; }

        RectangleFloat SelectedArea { get; set; }

        SynchronizationSourceType ScanSynchronizationSource { get; set; }

        ScanSynchronizationType ScanSynchronization { get; set; }
    }

    public interface RasterScan : IRasterScan
    {
    }

    /// <summary>
    /// A spot: the beam rests at one position for the dwell time.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPatternSpot : IPattern
    {
        CoordinateFloat Position { get; }

        double DwellTime { get; }
    }

    /// <summary>
    /// Builds the patterns a scan runs.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPatternFactory
    {
        RasterScan CreateRaster(Size2DInt size, double dwellTime);

        IPatternSpot CreateSpot(CoordinateFloat position, double dwellTime);
    }

    public interface PatternFactory : IPatternFactory
    {
    }

    /// <summary>
    /// Where a scan ends: after this many repeats of its pattern.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScanPosition
    {
        uint PatternRepeatCycle { get; set; }
    }

    public interface ScanPosition : IScanPosition
    {
    }

    /// <summary>
    /// The patterns carry only values, so a client creates them in process. A raster covers the
    /// whole field until an area is selected, and is synchronised on the dwell time.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PatternFactoryClass : PatternFactory
    {
        public virtual RasterScan CreateRaster(Size2DInt size, double dwellTime) =>
            new RasterScanClass(new Size2DIntClass { width = size.width, height = size.height }, dwellTime);

        public virtual IPatternSpot CreateSpot(CoordinateFloat position, double dwellTime) =>
            new PatternSpotClass(new CoordinateFloatClass { x = position.x, y = position.y }, dwellTime);
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RasterScanClass : RasterScan
    {
        public RasterScanClass(Size2DInt size, double dwellTime)
        {
            Size = size;
            DwellTime = dwellTime;
            SelectedArea = new RectangleFloatClass { left = 0, top = 0, right = 1, bottom = 1 };
            ScanSynchronizationSource = SynchronizationSourceType.USE_SCAN_DWELLTIME_SYNC;
            ScanSynchronization = ScanSynchronizationType.SCAN_SYNC_DWELL_TIME;
        }

        public Size2DInt Size { get; }

        public double DwellTime { get; }

        public RectangleFloat SelectedArea { get; set; }

        public SynchronizationSourceType ScanSynchronizationSource { get; set; }

        public ScanSynchronizationType ScanSynchronization { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PatternSpotClass : IPatternSpot
    {
        public PatternSpotClass(CoordinateFloat position, double dwellTime)
        {
            Position = position;
            DwellTime = dwellTime;
        }

        public CoordinateFloat Position { get; }

        public double DwellTime { get; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScanPositionClass : ScanPosition
    {
        public uint PatternRepeatCycle { get; set; }
    }

    /// <summary>
    /// The raster alignments of one scan direction. Its callers pass it on as a type only.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface RasterAlignments
    {
    }
}
