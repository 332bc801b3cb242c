/*
 * Pairs a solid solution compositional range id with a perimeter length. Both values are set once
 * in the constructor and cannot be changed from outside the class.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using SolidSolutions;

    public class AssociationData
    {
        public AssociationData(SolidSolutionCompositionalRangeId compositionalRange, double perimeterLength)
        {
            CompositionalRangeId = compositionalRange;
            PerimeterLength = perimeterLength;
        }

        public SolidSolutionCompositionalRangeId CompositionalRangeId { get; private set; }

        public double PerimeterLength { get; private set; }
    }
}
