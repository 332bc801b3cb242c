/*
 * Records a pixel area and a list of association entries for one compositional range of a grain.
 * The grain's Id is kept privately and not exposed.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System;
    using System.Collections.Generic;
    using Models;
    using SolidSolutions;

    public class LiberationData
    {
        private Guid _grainId;
        public LiberationData(
            Grain grain,
            CompositionalRange compositionalRange,
            double pixelArea,
            List<AssociationData> associations)
        {
            _grainId = grain.Id;

            CompositionalRangeId = compositionalRange.GetTypeSafeId;
            // Zero or negative areas become 1 (0 → 1, -3 → 1), while 0.5 is kept; NaN fails the
            // test and passes through.
            if (pixelArea <= 0)
            {
                // code indicates that an area of 0, should really have a non-zero area
                // so presumably a little hack here?
                pixelArea = 1;
            }
            PixelArea = pixelArea;
            // The list is stored by reference, so later changes made by the caller show through
            // Associations.
            Associations = associations;
        }

        public SolidSolutionCompositionalRangeId CompositionalRangeId { get; private set; }
        public double PixelArea { get; private set; }
        public List<AssociationData> Associations { get; private set; }
    }
}
