/*
 * Observable EDS acquisition settings for a tile layer. They cover whether to acquire and whether
 * to combine with BSE, scan resolution, dwell time, frame count, the analysis parameters and the
 * last processed ones, and processing progress.
 */
using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsParameters : INotifyPropertyChanged
    {
        bool PerformEdsAcquisition { get; set; }
        
        bool CombineWithBseAcquisition { get; set; }
        
        ScanResolution? ScanResolution { get; set; }

        double DwellTimeInSeconds { get; set; }

        uint NumberOfFrames { get; set; }

        /// <summary>
        /// Get-only, unlike EdsAnalysisParametersProcessed, which can be replaced.
        /// </summary>
        IEdsAnalysisParameters EdsAnalysisParameters { get; }

        IEdsAnalysisParameters EdsAnalysisParametersProcessed { get; set; }

        bool EdsProcessingCompleted { get; set; }
        
        int ProcessedTiles { get; set; }

        void CopyFrom(IEdsParameters otherEdsParameters);

        string GetParametersLog();
    }
}
