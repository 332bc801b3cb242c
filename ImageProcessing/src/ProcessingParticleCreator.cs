/*
 * Turns each group of connected points in a label dictionary into a new particle cut from a parent
 * particle. For each group it computes the bounds and builds a binary mask of that size. It then
 * copies the parent's image under the mask through a temporary ROI and shifts the bounds by the
 * parent's tile offsets. The dictionary keys are never read, and output order follows the order of
 * the dictionary's values.
 */
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using Welteren.Utils.Common.Geometry;

namespace ImageProcessing
{
    public static class ProcessingParticleCreator
    {
        public static List<IProcessingParticle> CreateParticlesFromLabelDictionary(
            IProcessingParticle parentParticle, 
            Dictionary<int, List<Point>> markersDictionary)
        {
            var deaggParticles = new List<IProcessingParticle>();
            var xOffset = parentParticle.XOffsetFromTileImage;
            var yOffset = parentParticle.YOffsetFromTileImage;


            foreach (var connectedPixels in markersDictionary.Values)
            {
                var boundsFromPixelPoints = connectedPixels.GetBounds();
                // Points are moved so the top-left of the bounds becomes (0,0), which makes them
                // indices into the mask; bounds at (12,7) move point (15,9) to (3,2).
                var adjustedPoints = AdjustPointsByOffset(connectedPixels,
                    -boundsFromPixelPoints.Left, -boundsFromPixelPoints.Top);

                using (var mask = new Image<Gray, byte>(boundsFromPixelPoints.Width, boundsFromPixelPoints.Height))
                {
                    var data = mask.Data;
                    foreach (var point in adjustedPoints)
                    {
                        data[point.Y, point.X, 0] = 255;
                    }

                    // The ROI must be set before Copy so the copy has the mask's size. It is reset
                    // right after so the parent image is whole again for the next group.
                    parentParticle.BseData.Image.ROI = boundsFromPixelPoints;

                    var image = parentParticle.BseData.Image.Copy(mask);

                    parentParticle.BseData.Image.ROI = Rectangle.Empty;

                    // The bounds are in parent-image coordinates, and adding the parent's offsets
                    // gives tile-image coordinates. The same values also become the child's own
                    // offsets.
                    var relativeLeft = boundsFromPixelPoints.Left + xOffset;
                    var relativeTop = boundsFromPixelPoints.Top + yOffset;
                    var relativeBoundingRectangle = new Rectangle(relativeLeft, relativeTop,
                        boundsFromPixelPoints.Width, boundsFromPixelPoints.Height);

                    // The mask is copied because the using block disposes the original when this
                    // iteration ends.
                    var deaggParticle = new ProcessingParticle(image, mask.Copy(),
                        connectedPixels, relativeBoundingRectangle, relativeLeft, relativeTop);

                    deaggParticles.Add(deaggParticle);
                }
            }

            return deaggParticles;
        }
        
        private static List<Point> AdjustPointsByOffset(List<Point> points, int xOffset, int yOffset)
        {
            var adjustedPixels = new List<Point>(points.Count);
            foreach (var point in points)
            {
                adjustedPixels.Add(new Point(point.X + xOffset, point.Y + yOffset));
            }

            return adjustedPixels;
        }
    }
}
