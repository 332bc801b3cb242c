/*
 * One particle-separation parameter set: an integer threshold, h-minima and distance-transform
 * norm bounds, plus float sigma pairs for detail enhancement and edge preservation.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models.ParticlesSeparation
{
    public interface IParticlesSepartionParametersEntry
    {
        int Threshold { get; }
        int HMinima { get; }
        int DistanceTransformationNormMin { get; }
        int DistanceTransformationNormMax { get; }
        float DetailEnhanceSigmaS { get; }
        float DetailEnhanceSigmaR { get; }
        float EdgePreserveSigmaS { get; }
        float EdgePreserveSigmaR { get; }
    }
}
