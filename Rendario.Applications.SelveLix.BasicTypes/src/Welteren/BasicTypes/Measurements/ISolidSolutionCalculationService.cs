/*
 * Computes properties of a solid solution at a species position within a compositional range: its
 * density, a reference spectrum and a reference assay of elemental data keyed by int. Each
 * calculation takes the mineral database and the range id as arguments. The only settable member
 * the interface exposes is the detector calibration.
 */
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Welteren.BasicTypes.EdsCalibration;
using Welteren.Utils.Common.Geometry;
using System.Collections.Generic;

namespace Welteren.BasicTypes.Measurements
{
    public interface ISolidSolutionCalculationService
    {
        double SolidSolutionDensity(IMineralDatabase mineralDatabase, SolidSolutionCompositionalRangeId compositionalRangeId, PointSingle speciesPosition);

        MineralReferenceSpectrum CalculateReferenceSpectrum(IMineralDatabase mineralDatabase, SolidSolutionCompositionalRangeId compositionalRangeId, PointSingle speciesPosition);

        SortedList<int, ElementalData> CalculateReferenceAssay(IMineralDatabase mineralDatabase, SolidSolutionCompositionalRangeId compositionalRangeId, PointSingle speciesPosition);

        IEdsDetectorCalibration EdsSkywalkerCalibration { get; set; }
    }
}
