/*
 * Places one X-ray location per grain found in a particle fragment. A SampleSegmentor segments the
 * fragment into grains. Each grain's acquisition point, bounds and mask are then shifted from
 * fragment coordinates to particle coordinates. The resulting locations are registered on the base
 * scan map through AddXRayLocations and also returned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using ImageProcessing.SampleSegmentation;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class CentroidScanMap : ScanMap
    {
        private readonly GrainSegmentationSettings grainSegmentationSettings;

        public CentroidScanMap(List<ParticleData> particles, double edsDwellTimeInMs, GrainSegmentationSettings grainSegmentationSettings, int particleCountWithoutBoundaries)
            : base(particles, particleCountWithoutBoundaries, edsDwellTimeInMs)
        {
            this.grainSegmentationSettings = grainSegmentationSettings;
        }

        protected override List<XRayLocation> FindXRayLocationsInParticle(BseFragmentData particleFragment,
            CancellationToken cancellationToken)
        {
            var segmentor = new SampleSegmentor();

            cancellationToken.ThrowIfCancellationRequested();

            var drawableGrains =
                segmentor.FindGrainsForDrawingFromParticleFragment(particleFragment, grainSegmentationSettings, cancellationToken);

            var xRayLocations = new List<XRayLocation>();

            foreach (var drawableGrain in drawableGrains)
            {
                // Fragment offsets are added to grain coordinates, so a fragment at left 40, top
                // 10 turns grain point (3, 7) into (43, 17); the rectangle shifts the same way and
                // keeps its size.
                xRayLocations.Add(
                    new XRayLocation(
                        new Point(drawableGrain.AcquisitionPoint.X + particleFragment.BoundsWithinParticle.Left,
                            drawableGrain.AcquisitionPoint.Y + particleFragment.BoundsWithinParticle.Top),
                        new Rectangle(drawableGrain.BoundsWithinImage.X + particleFragment.BoundsWithinParticle.Left,
                            drawableGrain.BoundsWithinImage.Y + particleFragment.BoundsWithinParticle.Top,
                            drawableGrain.BoundsWithinImage.Width, drawableGrain.BoundsWithinImage.Height), drawableGrain.Mask));

                // Cancellation is checked before segmenting and after each grain, and
                // AddXRayLocations runs only after the loop, so a cancelled call adds no
                // locations.
                cancellationToken.ThrowIfCancellationRequested();
            }

            AddXRayLocations(xRayLocations);

            return xRayLocations;
        }
    }
}
