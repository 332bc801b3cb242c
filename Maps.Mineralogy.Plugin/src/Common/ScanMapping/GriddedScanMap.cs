/*
 * Lays a regular grid over each particle fragment, with cells as wide as the X-ray spacing
 * converted from micrometres to BSE pixels. A cell is kept when its centre pixel is at or above
 * the background threshold. Each kept cell becomes an X-ray location at that centre, with the cell
 * as its region, both shifted into particle coordinates, and with no mask. Cell edges are rounded
 * from fractional origins so fractional spacings do not build up drift. The last row and column
 * are clipped to the fragment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class GriddedScanMap : ScanMap
    {
        private readonly IBSEThresholdValue backgroundThreshold;
        private readonly double bseImagePixelSizeInUm;
        private readonly double xRaySpacingInUm;

        /// <summary>
        /// Gridded locations carry no mask; every location gets this null value.
        /// </summary>
        private const byte[,,] gridMask = null;

        public GriddedScanMap(List<ParticleData> particles, double edsDwellTimeInMs, double xRaySpacingInUm,
            IBSEThresholdValue backgroundThreshold, double bseImagePixelSizeInUm, int particleCountWithoutBoundaries)
            : base(particles, particleCountWithoutBoundaries, edsDwellTimeInMs)
        {
            this.backgroundThreshold = backgroundThreshold;
            this.bseImagePixelSizeInUm = bseImagePixelSizeInUm;
            this.xRaySpacingInUm = xRaySpacingInUm;
        }

        protected override List<XRayLocation> FindXRayLocationsInParticle(BseFragmentData particleFragment,
            CancellationToken cancellationToken)
        {
            var xRayLocationsInParticleFragment = new List<XRayLocation>();

            // Example: a 10 µm spacing on 2 µm pixels gives 5-pixel cells, while a spacing of 10/3
            // pixels gives edges 0, 3, 7, 10 after rounding.
            double xRaySpacingInPixels = xRaySpacingInUm / bseImagePixelSizeInUm;

            int particleFragmentWidth = particleFragment.BoundsWithinParticle.Width;
            int particleFragmentHeight = particleFragment.BoundsWithinParticle.Height;

            for (double gridOriginY = 0; gridOriginY < particleFragmentHeight; gridOriginY += xRaySpacingInPixels)
            {
                var gridFragmentTopY = (int) Math.Round(gridOriginY);
                // Rounding can push an origin near the edge onto the edge, e.g. 9.81 in a 10-pixel
                // fragment rounds to 10; the break avoids a zero-size cell, and the same holds for
                // columns.
                if (gridFragmentTopY >= particleFragmentHeight)
                {
                    break;
                }

                var gridFragmentBottomY = (int) Math.Round(gridOriginY + xRaySpacingInPixels);
                if (gridFragmentBottomY >= particleFragmentHeight)
                {
                    gridFragmentBottomY = particleFragmentHeight;
                }

                for (double gridOriginX = 0; gridOriginX < particleFragmentWidth; gridOriginX += xRaySpacingInPixels)
                {
                    var gridFragmentLeftX = (int) Math.Round(gridOriginX);
                    if (gridFragmentLeftX >= particleFragmentWidth)
                    {
                        break;
                    }

                    // The far edge is clamped, so a 12-pixel width with 5-pixel cells gives cells
                    // 0-5, 5-10 and 10-12.
                    var gridFragmentRightX = (int) Math.Round(gridOriginX + xRaySpacingInPixels);
                    if (gridFragmentRightX >= particleFragmentWidth)
                    {
                        gridFragmentRightX = particleFragmentWidth;
                    }

                    var gridFragmentHeight = gridFragmentBottomY - gridFragmentTopY;
                    var gridFragmentWidth = gridFragmentRightX - gridFragmentLeftX;

                    var gridRegion = new Rectangle(gridFragmentLeftX, gridFragmentTopY, gridFragmentWidth,
                        gridFragmentHeight);

                    Point gridXrayLocation;
                    if (TryFindXrayPointFromRegion(particleFragment.BseData, gridRegion, backgroundThreshold.As8BitPixelValue(),
                        out gridXrayLocation))
                    {
                        var xRayCoordinate = new Point(gridXrayLocation.X + particleFragment.BoundsWithinParticle.Left,
                            gridXrayLocation.Y + particleFragment.BoundsWithinParticle.Top);

                        var xRayRegion = new Rectangle(particleFragment.BoundsWithinParticle.Left + gridRegion.Left,
                            particleFragment.BoundsWithinParticle.Top + gridRegion.Top, gridRegion.Width,
                            gridRegion.Height);

                        var xRayLocation = new XRayLocation(xRayCoordinate, xRayRegion, gridMask);
                        xRayLocationsInParticleFragment.Add(xRayLocation);
                    }
                }

                // Cancellation is checked once per grid row.
                cancellationToken.ThrowIfCancellationRequested();
            }

            return xRayLocationsInParticleFragment;
        }

        private bool TryFindXrayPointFromRegion(byte[,,] particleBseData, Rectangle region, double backgroundThreshold8BitValue,
            out Point xrayLocation)
        {
            // check the center pixel
            var centerX = (region.Left + region.Right) / 2;
            // Right and Bottom are exclusive, so cells 0-5, 5-10 and 10-12 have centres 2, 7 and
            // 11; only the first channel of the BSE data is tested, indexed row first.
            var centerY = (region.Top + region.Bottom) / 2;
            if (particleBseData[centerY, centerX, 0] >= backgroundThreshold8BitValue)
            {
                xrayLocation = new Point(centerX, centerY);
                return true;
            }


            xrayLocation = Point.Empty;
            return false;
        }
    }
}
