using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace ImageProcessing.ParticleProcessing.EdgeParticles
{
    public class EdgeParticleCalculator
    {
        private Rendario.Applications.SelveLix.BasicTypes.Models.IStitchInformation stitchInformation;

        public EdgeParticleCalculator(IStitchInformation stitchInformation)
        {
            this.stitchInformation = stitchInformation;
        }
        
        /// <summary>
        /// Determine if a particle is "Edge" which we define as particles touching measurement edge, or when particles have bounding rectangle different from (and both with width or height measuring) acquisition tile dimension size.
        /// </summary>
        /// <param name="particle"></param>
        /// <returns></returns>
        public bool IsEdgeParticle(IParticle particle)
        {
            // The checks run cheapest first. Any one of them alone marks the particle as an edge
            // particle.
            if (IsParticleOnMeasurementEdge(particle))
            {
                return true;
            }

            if (DoesParticleHaveDimensionLargerThanAcquisitionTileDimension(particle))
            {
                return true;
            }

            if (IsParticleContainedInAtLeast2AcquisitionTiles(particle))
            {
                return true;
            }

            return false;
        }

        private bool IsParticleOnMeasurementEdge(IParticle particle)
        {
            var boundingRect = particle.RegionBounds;
            // Touching coordinate 0, or reaching the stitched width or height, counts as lying on
            // the edge. The comparisons are inclusive, so a Right equal to the width counts.
            if (boundingRect.Left <= 0 || boundingRect.Right >= stitchInformation.StitchedImageSize.Width
                || boundingRect.Top <= 0 || boundingRect.Bottom >= stitchInformation.StitchedImageSize.Height)
            {
                return true;
            }

            return false;
        }

        private bool DoesParticleHaveDimensionLargerThanAcquisitionTileDimension(IParticle particle)
        {
            var boundingRect = particle.RegionBounds;
            if (boundingRect.Width > stitchInformation.AcquisitionTileSize.Width  // particle width is same as several acquisition tiles?
                || boundingRect.Height > stitchInformation.AcquisitionTileSize.Height) // particle height is same as several acquisition tiles?
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Two or more tiles meeting the bounding rectangle is enough. The particle pixels
        /// themselves do not need to lie in both tiles.
        /// </summary>
        private bool IsParticleContainedInAtLeast2AcquisitionTiles(IParticle particle)
        {
            var boundingRect = particle.RegionBounds;
            var intersectingTilesCount = stitchInformation.GetTilesIntersecting(boundingRect).Count;
            if (intersectingTilesCount < 2)
            {
                return false;
            }

            return true;
        }
    }
}
