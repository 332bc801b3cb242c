/*
 * Builds the reference chemistry of a compositional range. It takes the midpoint of the range from
 * the flattener and asks the solid-solution service for the assay at that point. It then converts
 * each element's weight percentage into a Percentage keyed by atomic number. The result is stored
 * together with a display name and the supplied mineral spectrum.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using static Rendario.Applications.SelveLix.BasicTypes.MineralDatabase.MineralDatabaseHierarchy;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.Measurements;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common.Geometry;

namespace Welteren.SpectrumProcessing.PeakAlignment
{
    public class MineralSpectrumChemistryFactory
    {
        private readonly ISolidSolutionCalculationService _solidSolutionCalculationService;
        private readonly IMineralDatabase _mineralDatabase;
        private readonly ICompositionalFlattenEngine _flattener;

        public MineralSpectrumChemistryFactory(IMineralDatabase mineralDatabase, ISolidSolutionCalculationService solidSolutionCalculationService, ICompositionalFlattenEngine flattener)
        {
            _solidSolutionCalculationService = solidSolutionCalculationService;
            _mineralDatabase = mineralDatabase;
            _flattener = flattener;
        }

        public MineralSpectrumChemistry Create(SolidSolutionCompositionalRangeId id, ISpectrum mineralSpectrum)
        {
            // The midpoint must be computed first, because the assay is evaluated at that
            // composition.
            var compositionalAlignmentPoint = _flattener.CalculateMidpoint(id);
            var compositionStd = _solidSolutionCalculationService.CalculateReferenceAssay(_mineralDatabase, id, compositionalAlignmentPoint);

            // The name stays empty when the id is not in the database's compositional ranges;
            // otherwise it reads as the solid-solution name, a dash, then the range name.
            string commonMineralName = string.Empty;
            if (_mineralDatabase.CompositionalRangesById.TryGetValue(id, out var item))
            {
                var name = item.Name;
                commonMineralName = name[ReportingLevel.SolidSolution] + " - " + name[ReportingLevel.CompositionalRange];
            }


            // convert the molar ratios to weight percentages.
            var percentagesById = new Dictionary<AtomicNumber, Percentage>();
            foreach (var observation in compositionStd)
            {
                var atomicNumber = StronglyTypedInteger<AtomicNumber>.Create(observation.Key);
                // Divides by 100, so a weight percentage of 46.7 is stored as 0.467.
                var intensityAsPercentage = Percentage.Create(observation.Value.ElementWeightPercentage/100d);
                // The indexer is used, so if two assay entries map to the same atomic number, the
                // later one wins.
                percentagesById[atomicNumber] = intensityAsPercentage;
            }

            // Create the mineral Chemistry
            var mineralChemistry = new MineralSpectrumChemistry(commonMineralName, mineralSpectrum, percentagesById);
            return mineralChemistry;
        }
    }
}
