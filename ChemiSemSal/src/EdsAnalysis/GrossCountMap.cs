/*
 * One element's gross count map: its atomic number, its image, and the map's maximum value, stored
 * both as Intensity and, widened to double, as NormalizationFactor.
 */
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.EdsAnalysis
{
    internal class GrossCountMap : IGrossCountMap
    {
        public GrossCountMap(int atomicNumber, Image image, uint maxValue)
        {
            AtomicNumber = atomicNumber;
            Image = image;
            Intensity = maxValue;
            NormalizationFactor = maxValue;
        }

        public int AtomicNumber
        {
            get;
        }

        public Image Image
        {
            get;
        }

        public uint Intensity
        {
            get;
        }

        public double NormalizationFactor
        {
            get;
        }
    }
}
