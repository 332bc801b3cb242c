/*
 * An immutable pairing of a reference mineral definition and its classification spectrum, together
 * with the name of the mineral it stands in for and the chemistry error of that match.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database
{
    public class ReferenceMineralAndSpectrum
    {
        public ReferenceMineralAndSpectrum(Mineral definition, ISpectrumForClassification<long> spectrum, string originalMineralName, double chemistryError)
        {
            Definition = definition;
            Spectrum = spectrum;
            // The nearby name always comes from the definition, while the target name keeps the
            // caller's name, so the two can differ; definition must not be null.
            NearbyMineralName = definition.Name;
            TargetMineralName = originalMineralName;
            ChemistryError = chemistryError;
        }

        public string TargetMineralName { get; }
        public string NearbyMineralName { get; }

        public double ChemistryError { get; }
        public Mineral Definition { get; }
        public ISpectrumForClassification<long> Spectrum { get; }
    }
}
