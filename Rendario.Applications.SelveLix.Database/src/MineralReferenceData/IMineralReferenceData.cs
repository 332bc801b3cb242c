using System.Collections.Generic;

using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.Applications.SelveLix.Database.MineralReferenceData
{
    /// <summary>
    /// Promoted reference data from a database to
    /// models with in-memory structures and summaries
    /// effectively ready for analysis.
    ///
    /// Public only for use by legacy tests
    /// </summary>
    public interface IMineralReferenceData
    {
        /// <summary>
        /// Data from database promoted to business logic types
        /// </summary>
        IReadOnlyList<MineralDatabaseVariation> MineralDatabaseVariations { get; }

        /// <summary>
        /// For lookup of element to a spectrum (index is atomic number)
        /// </summary>
        IDictionary<int, ISpectrumForClassification<long>> ElementSpectra { get; }

        /// <summary>
        /// For lookup of mineral to its refence spectrum
        /// </summary>
        IDictionary<MineralVariationIdStandard, ISpectrumForClassification<long>> MineralSpectra { get; }

        /// <summary>
        /// Table of solid solutions with associated exchange group
        /// </summary>
        IEnumerable<SolidSolutionSpecification> SolidSolutionsForAnalyser { get; }

        /// <summary>
        /// Element Exchange Groups to concentration
        /// </summary>
        IEnumerable<ElementExchangeGroupVariation> ElementExchangeGroups { get; }

        /// <summary>
        /// For lookup of element Id to colours associated with the element
        /// </summary>
        IReadOnlyDictionary<int, ElementColour> ElementalColours { get; }

        /// <summary>
        /// Sem config related to the mineral list. Note that the mineral list may contain some
        /// minerals that only exist in the reference database, while the sem configuration may reflect items in the
        /// results database.  A simple comparison of mineral id cannot be matched to spectra alone.
        /// </summary>
        ISemConfiguration SemConfiguration { get; }

        /// <summary>
        /// Validation of mineral reference data
        /// </summary>
        string ValidationError { get; }

        /// <summary>
        /// Indicates validation issues
        /// </summary>
        IList<string> ValidationWarnings { get; }
        
        /// <summary>
        /// Global list reduction setting
        /// </summary>
        bool GlobalMineralListReduction { get; }

        /// <summary>
        /// The Min Bulk concentration used to reduce the mineral list.
        /// </summary>
        double GlobalMinBulkConcentration { get; }

        /// <summary>
        /// The global unclassified spectral match threshold
        /// </summary>
        double UnclassifiedSpectralMatchThreshold { get; }

        /// <summary>
        /// No selected for low XRay removal of XRays with DC110 down to concentration
        /// </summary>
        bool RemoveLowCountXrays { get; }

        /// <summary>
        /// Low Count X-Ray Photon Threshold Defines the lower limit of photon counts from element
        /// X-Ray measurements to be included in a spectra used for weighted least squares reference
        /// spectrum fitting (i.e. spectral quant).
        /// </summary>
        double LowCountPhotonThreshold { get; }

        /// <summary>
        /// Reference element counts per second associated with that rate
        /// </summary>
        double ReferenceElementZeroPeakCountsPerSecond { get; }

        /// <summary>
        /// Pushes this reference data into both analysers, using the supplied EDS system and
        /// detector calibrations.
        /// </summary>
        void ApplyToAnalyzers(ISelveLixAnalyser mineralAnalyser, IElementalAnalyser elementalAnalyser, IEdsSystemCalibration calibrationData, IEdsDetectorCalibration edsPeakPositionAndPeakResolutionCalibration);
        /// <summary>
        /// Writes the mineral variations into the given mineral database.
        /// </summary>
        void UpdateMineralDatabase(IMineralDatabase mineralDatabase);
        void UpdateElementDatabase(IElementDatabase elementDatabase);
        /// <summary>
        /// Updates only colours and properties. The full refresh is done by UpdateMineralDatabase.
        /// </summary>
        void UpdateMineralDatabaseColoursAndProperties(IMineralDatabase mineralDatabase);

        /// <summary>
        /// The name of the recipe this data was loaded from.
        /// </summary>
        string RecipeName { get; }
    }
}
