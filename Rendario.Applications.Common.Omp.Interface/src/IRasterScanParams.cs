/*
 * Holds the settings of a raster scan: dwell time, binning, image size, an optional scan area and
 * sync source, and a list of detector segment selections that can be filtered by detector name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Imaging.gen.Scanning;

namespace Rendario.Applications.Common.Omp.Interface
{
    public enum RasterScanImageSize
    {
        Full,
        Half,
        Quarter
    }

    /// <summary>
    /// The segments of one STEM detector that feed an output.
    /// </summary>
    public class DetectorContextParams
    {
        public string DetectorName { get; set; }

        /// <summary>
        /// Starts as an empty array, so it is not null unless a caller assigns null.
        /// </summary>
        public string[] Segments { get; set; } = new string[0];
    }

    /// <summary>
    /// Parameters of a raster scan acquisition.
    /// </summary>
    public interface IRasterScanParams
    {
        double DwellTime { get; set; }
        int Binning { get; set; }
        RasterScanImageSize Size { get; set; }
        RectangleF? SelectedScanArea { get; set; }
        SynchronizationSourceType? SelectedScanSyncMethod { get; set; }
        IEnumerable<DetectorContextParams> GetDetectorContextParamsFor(string detectorName);
    }

    public class RasterScanParams : IRasterScanParams
    {
        public double DwellTime { get; set; }
        /// <summary>
        /// Defaults are binning 1 and full size. DwellTime starts at 0, and the nullable area and
        /// sync method start unset.
        /// </summary>
        public int Binning { get; set; } = 1;
        public RasterScanImageSize Size { get; set; } = RasterScanImageSize.Full;
        public RectangleF? SelectedScanArea { get; set; }
        public SynchronizationSourceType? SelectedScanSyncMethod { get; set; }
        public List<DetectorContextParams> DetectorContextParams { get; } = new List<DetectorContextParams>();

        /// <summary>
        /// A lazy filter by exact, case-sensitive name. An unmatched name yields an empty sequence,
        /// and list changes made before enumeration are included.
        /// </summary>
        public IEnumerable<DetectorContextParams> GetDetectorContextParamsFor(string detectorName) =>
            DetectorContextParams.Where(x => x.DetectorName == detectorName);
    }
}
