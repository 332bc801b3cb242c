/*
 * Accumulates the mineral proportion, spectrum count, pixel count, area and weight for one
 * mineral. Each instance built with values counts as one spectrum, and Add sums another instance
 * field by field into this one, leaving the other unchanged.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models.Classification
{
    public class VolumeWeight
    {
        /// <summary>
        /// The chained constructor sets the spectrum count to 1, and this resets it to 0. An empty
        /// accumulator therefore adds nothing, so starting from it and adding two single-spectrum
        /// instances gives a count of 2.
        /// </summary>
        public VolumeWeight() : this(0, 0, 0, 0)
        {
            this.AggregateNumberOfSpectra = 0;
        }

        public VolumeWeight(double proportionOfMineralInSpectrum, double pixelCount, double areaMicronsSquared, double weight)
        {
            AggregateProportionOfMineralInSpectra = proportionOfMineralInSpectrum;
            AggregateNumberOfSpectra = 1;
            PixelCount = pixelCount;
            AreaMicronsSquare = areaMicronsSquared;
            Weight = weight;
        }

        public override string ToString()
        {
            return $"{AreaMicronsSquare}um^2, {Weight}g ({PixelCount} pixels)";
        }

        public double AggregateProportionOfMineralInSpectra { get; private set; }

        public long AggregateNumberOfSpectra { get; private set; }

        public double PixelCount { get; private set; }

        public double AreaMicronsSquare { get; private set; }

        public double Weight { get; private set; }

        /// <summary>
        /// Proportions are summed, not averaged. Dividing AggregateProportionOfMineralInSpectra by
        /// AggregateNumberOfSpectra gives the mean.
        /// </summary>
        public void Add(VolumeWeight other)
        {
            this.AggregateProportionOfMineralInSpectra += other.AggregateProportionOfMineralInSpectra;
            this.AggregateNumberOfSpectra += other.AggregateNumberOfSpectra;
            this.PixelCount += other.PixelCount;
            this.AreaMicronsSquare += other.AreaMicronsSquare;
            this.Weight += other.Weight;
        }

    }
}
