/*
 * Observable EDS analysis settings. They cover map resolution, the chosen elements and their
 * colors, which of the count, quant and phase maps to produce, count map binning, the quant and
 * segmentation types, and the storage and normalization switches.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsAnalysisParameters : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so the resolution can be left unset.
        /// </summary>
        ScanResolution? MapResolution { get; set; }

        IList<int> Elements { get; set; }

        IDictionary<int, Color> ElementColors { get; set; }

        bool ProcessCountMap { get; set; }

        bool ProcessQuantMap { get; set; }

        bool ProcessPhaseMap { get; set; }

        int CountMapBinning { get; set; }

        QuantMapsType QuantMapsType { get; set; }

        SegmentationType SegmentationType { get; set; }

        bool StoreEdsData { get; set; }

        bool NormalizeMaps { get; set; }

        /// <summary>
        /// Takes over the settings of another instance.
        /// </summary>
        void CopyFrom(IEdsAnalysisParameters otherEdsParameters);

        string GetParametersLog();
    }
}
