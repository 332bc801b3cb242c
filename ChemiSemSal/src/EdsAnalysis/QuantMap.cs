/*
 * Immutable result for one element's quant map: its atomic number, the rendered image, and the
 * intensity and normalization factor reported by the engine's image metadata.
 */
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.EdsAnalysis
{
    internal class QuantMap : IQuantMap
    {
        public QuantMap(int atomicNumber, Image image, double intensity, double normalizationFactor)
        {
            AtomicNumber = atomicNumber;
            Image = image;
            Intensity = intensity;
            NormalizationFactor = normalizationFactor;
        }

        public int AtomicNumber { get; }
        public Image Image { get; }
        public double Intensity { get; }
        public double NormalizationFactor { get; }
    }
}
