/*
 * Read-only result of matching a spectrum against a combination of minerals: the number of
 * minerals, their names as one string, the raw error and the matched spectral counts.
 * Concentrations per mineral variation are given both as found and normalised.
 */
using System.Collections.Generic;
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public interface IMineralCombinationMatch
    {
        double OriginalMineralConcentrationSum { get; }
        int NumMinerals { get; }
        string MineralNameAsString { get; }
        double RawError { get; }

        ///The number of counts we matched in the spectrum
        double SpectralMatch { get; }

        IReadOnlyDictionary<MineralVariationId, double> MineralCompositions { get; }
        IReadOnlyDictionary<MineralVariationId, double> MineralCompositionsNormalized { get; }
    }
}
