using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.Phenom.Manager.Acq_parameters;
using Maps.Plugins.Interfaces;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom system parameter interface.
    /// </summary>
    public interface IPhenomAcquisitionParameters : IAcquisitionParameters
    {
        /// <summary>
        /// The resolution.
        /// </summary>
        ScanResolution Resolution { get; set; }

        /// <summary>
        /// The frame count.
        /// </summary>
        int FrameCount { get; set; }

        /// <summary>
        /// The detector.
        /// </summary>
        DetectorMode Detector { get; set; }

        /// <summary>
        /// The value indicating if High Dynamic Range is on or not.
        /// </summary>
        bool Hdr { get; set; }

        /// <summary>
        /// The Horizontal Field Width (FoV).
        /// </summary>
        double Hfw { get; set; }

        /// <summary>
        /// The high voltage.
        /// </summary>
        double HighVoltage { get; set; }

        /// <summary>
        /// The probe current.
        /// </summary>
        double SpotSize { get; set; }

        /// <summary>
        /// The contrast.
        /// </summary>
        double Contrast { get; set; }

        /// <summary>
        /// The brightness.
        /// </summary>
        double Brightness { get; set; }

        /// <summary>
        /// The desired vacuum.
        /// </summary>
        Vacuum Vacuum { get; set; }

        /// <summary>
        /// The working distance focus settings.
        /// </summary>
        IFocusSettings FocusSettings { get; set; }

        /// <summary>
        /// The EDS parameters.
        /// </summary>
        IEdsParameters EdsParameters { get; set; }

        /// <summary>
        /// The list of auto functions settings.
        /// </summary>
        IList<AutoFunctionSettings> AutoFunctionsSettings { get; set; }

        /// <summary>
        /// List of possible tile list usable in auto functions.
        /// </summary>
        IList<ISelectedTileList> AutoFunctionSelectedTileLists { get; set; }

        /// <summary>
        /// Copy from a scan params instance.
        /// </summary>
        /// <param name="scanParams"> The scan param instance. </param>
        void CopyFromScanParams(ScanParams scanParams);

        /// <summary>
        /// Copy to a scan params instance.
        /// </summary>
        /// <param name="scanParams"> The scan param instance. </param>
        /// <param name="copyDetector"> Indicates whether the detector must be copied or not. </param>
        ScanParams CopyToScanParams(ScanParams scanParams, bool applyDetector);

        /// <summary>
        /// Convert all values to string and return a single string with tag and the values.
        /// </summary>
        /// <returns>Parameters logs.</returns>
        string GetParametersLog();
    }
}
