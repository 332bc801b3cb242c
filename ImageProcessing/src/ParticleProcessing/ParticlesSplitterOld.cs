/*
 * Splits a tile's grayscale BSE image into particle fragments by thresholding and morphology
 * rather than by seed growing. FindParticleFragments first builds a cleaned binary mask through
 * PrepareImageForParticulation. It then walks the mask's outer contours in order. Each contour is
 * filled onto a scratch canvas and cropped to its bounding box, and that crop masks the BSE
 * pixels. BuildParticleFragment hands the pieces to the injected fragment factory. The canvas and
 * the caller's BSE image are shared across iterations, and both have their ROI set and reset on
 * every pass. The caller's BSE image is also left with each contour outlined in white.
 */
using ClassifiedResult.Id;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using ClassifiedResult.Types;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ImageProcessing.ParticleProcessing
{
    public class ParticlesSplitterOld : IParticlesSplitter, IDisposable
    {
        public ParticlesSplitterOld(IParticleFragmentFactory<byte> particleFragmentFactory)
        {
            _particleFragmentFactory = particleFragmentFactory;
        }

        /// <summary>
        /// Returns null when no tile is given, and FindParticleFragments then leaves that contour
        /// out of its result.
        /// </summary>
        private IParticleFragment<byte> BuildParticleFragment(
            System.Drawing.Rectangle boundingRect, 
            ParticleFragmentId fragmentId, 
            Image<Gray, byte> particleMask, 
            Image<Gray, byte> particleBse, 
            System.Drawing.Point[] perimeter, 
            int pixelCountIncludingInternalPorosity, 
            double greensCount,
            ITile tile = null)
        {
            IParticleFragment<byte> fragment = null;
            if (tile != null)
            {
                fragment = BuildParticleFragment(tile, boundingRect, fragmentId, particleMask, particleBse, perimeter, pixelCountIncludingInternalPorosity, greensCount);
            }

            return fragment;
        }

        private IParticleFragment<byte> BuildParticleFragment(
            ITile tile,
            System.Drawing.Rectangle boundingRect,
            ParticleFragmentId fragmentId,
            Image<Gray, byte> particleMask,
            Image<Gray, byte> particleBSE,
            System.Drawing.Point[] perimeter, 
            int pixelCountIncludingInternalPorosity, 
            double greensCount)
        {
            // The boundary lookup spans the bounding box from its top-left corner to its exclusive
            // right/bottom corner, in the same coordinates as the contour.
            Dictionary<PixelEdge, bool> particleBoundaryLookup = tile.CreateNewParticleBoundaryLookup(boundingRect.Location, new System.Drawing.Point(boundingRect.Right, boundingRect.Bottom));

            return _particleFragmentFactory.Create(
                tile.TileId,
                fragmentId,
                boundingRect.Left,
                boundingRect.Top,
                boundingRect.Width,
                boundingRect.Height,
                particleBoundaryLookup,
                particleMask.Data,
                particleBSE.Data,
                perimeter, 
                pixelCountIncludingInternalPorosity,
                greensCount);
        }

        /// <summary>
        /// Returns a new image that the caller must dispose.
        /// </summary>
        private Image<Gray, byte> PrepareImageForParticulation(byte[,,] pixelData, short backgroundThreshold, int minimumParticleSizePixels)
        {
            // Example: with a minimum size of 5 and MinimumErosionCycles of 1, the code erodes 5
            // times and dilates 15 times.
            int cycles = Math.Max(MinimumErosionCycles, minimumParticleSizePixels);
            int dilationCycles = cycles * 3;
            using (Image<Gray, byte> image = new Image<Gray, byte>(pixelData))
            using (Image<Gray, byte> editedImage = image.ThresholdBinary(new Gray(backgroundThreshold), new Gray(byte.MaxValue)))
            using (var kernel = CvInvoke.GetStructuringElement(ElementShape.Cross, new System.Drawing.Size(3, 3), new System.Drawing.Point(1, 1)))
            {
                using (var eroded = editedImage.MorphologyEx(MorphOp.Erode, kernel, new System.Drawing.Point(-1, -1), cycles, BorderType.Constant, new MCvScalar()))
                {
                    using (Image<Gray, byte> dilated = eroded.MorphologyEx(MorphOp.Dilate, kernel, new System.Drawing.Point(-1, -1), dilationCycles, BorderType.Constant, new MCvScalar()))
                    {
                        Image<Gray, byte> particleCrossingImageBoundaries = new Image<Gray, byte>(image.Width, image.Height);
                        // Erosion removes blobs too thin to survive the cycles. The heavier
                        // dilation then regrows what is left beyond its old extent. ANDing with
                        // the thresholded mask clips the regrown blobs back to their thresholded
                        // shape, so only surviving particles keep their original pixels.
                        CvInvoke.BitwiseAnd(dilated, editedImage, particleCrossingImageBoundaries);
                        return particleCrossingImageBoundaries;
                    }
                }
            }
        }

        public IParticlesSeparationResult FindParticleFragments(
            ITile tile,
            Image<Gray, byte> tileBseImage,
            IParticleSplitterSettings splitterSettings,
            CancellationToken cancellationToken,
            bool produceTestingResults = false)
        {
            List<IParticleFragment<byte>> fragments = new List<IParticleFragment<byte>>();
            // Scratch canvas, the size of the tile, that holds exactly one filled contour at a
            // time.
            Image<Gray, byte> image = new Image<Gray, byte>(tileBseImage.Width, tileBseImage.Height);

            using (Image<Gray, byte> binaryImage = PrepareImageForParticulation(tileBseImage.Data, splitterSettings.BackgroundThreshold, splitterSettings.MinimumParticleSizeInPixels))
            using (VectorOfVectorOfPoint contoursToErode = new VectorOfVectorOfPoint())
            {
                // Only outer contours are kept, so holes inside a particle never become separate
                // fragments. ChainApproxNone keeps every boundary pixel, which the perimeter
                // relies on.
                CvInvoke.FindContours(binaryImage, contoursToErode, null, RetrType.External, ChainApproxMethod.ChainApproxNone, new System.Drawing.Point(0, 0));

                for (int i = 0; i < contoursToErode.Size; i++)
                {
                    // The id is the contour's index, so ids keep their numbering even when a
                    // fragment is dropped.
                    ParticleFragmentId fragmentId = new ParticleFragmentId((uint)i);
                    // A thickness of -1 fills the contour, so internal holes become part of the
                    // mask.
                    CvInvoke.DrawContours(image, contoursToErode, i, new MCvScalar(byte.MaxValue, byte.MaxValue, byte.MaxValue), -1);
                    System.Drawing.Rectangle rec = CvInvoke.BoundingRectangle(contoursToErode[i]);
                    image.ROI = rec;

                    using (Image<Gray, byte> cloneImage = image.Copy())
                    {
                        tileBseImage.ROI = rec;
                        // The masked copy keeps BSE values only under the filled contour and
                        // zeroes the other pixels in the box.
                        using (Image<Gray, byte> bse = tileBseImage.Copy(cloneImage))
                        {
                            // Counts every pixel of the filled shape, holes included.
                            int count = CvInvoke.CountNonZero(cloneImage);
                            // Polygon area bounded by the contour's pixel centres, which for the
                            // same shape is smaller than the pixel count.
                            double greensCount = CvInvoke.ContourArea(contoursToErode[i], false);
                            var perimeter = GetParticleFragmentPerimeter(tile, contoursToErode[i]);
                            var fragment = BuildParticleFragment(rec, fragmentId, cloneImage, bse, perimeter, count, greensCount, tile);

                            if (fragment != null)
                            {
                                fragments.Add(fragment);
                            }
                        }

                        // The ROIs must be cleared before redrawing, or the contour would be drawn
                        // offset inside the crop.
                        image.ROI = System.Drawing.Rectangle.Empty;
                        tileBseImage.ROI = System.Drawing.Rectangle.Empty;
                        // Erases this contour so the next iteration's crop holds only its own
                        // particle.
                        CvInvoke.DrawContours(image, contoursToErode, i, new MCvScalar(0, 0, 0), -1);
                        // Draws a one-pixel white outline onto the caller's image. Later contours
                        // whose boxes overlap this one will see that outline in their masked BSE
                        // copy.
                        CvInvoke.DrawContours(tileBseImage, contoursToErode, i, new MCvScalar(byte.MaxValue, byte.MaxValue, byte.MaxValue), 1);
                    }
                }
            }

            // No secondary result is produced, so the second argument is null.
            return new ParticlesSeparationResult(fragments, null);
        }

        /// <summary>
        /// Writes nothing and returns an empty result, whatever directory is given.
        /// </summary>
        public IParticleSplittingTestResults SaveTestingResults(string destinationDirectory)
        {
            return new ParticleSplittingTestResults();
        }

        /// <summary>
        /// Converts contour points from tile-local to whole-image coordinates by adding the tile's
        /// left and top offsets. Example: (3,4) in a tile at (100,200) becomes (103,204).
        /// </summary>
        private System.Drawing.Point[] GetParticleFragmentPerimeter(
            ITile tile,
            VectorOfPoint rawPerimeterInTile)
        {
            System.Drawing.Point[] rawPerimeter = rawPerimeterInTile.ToArray();
            System.Drawing.Point[] newPerimeter = new System.Drawing.Point[rawPerimeter.Length];

            for (int i = 0; i < newPerimeter.Length; i++)
            {
                var point = new System.Drawing.Point(rawPerimeter[i].X, rawPerimeter[i].Y);
                point.Offset(tile.Left(), tile.Top());
                newPerimeter[i] = point;
            }
            
            return newPerimeter;
        }

        private bool disposed = false;
        private IParticleFragmentFactory<byte> _particleFragmentFactory;
        /// <summary>
        /// Lower bound on erosion cycles when the minimum particle size is smaller.
        /// </summary>
        public int MinimumErosionCycles { get; set; } = 1;

        /// <summary>
        /// Repeated calls do nothing, because the flag is set after the first call.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                OnDispose(true);
                disposed = true;
                GC.SuppressFinalize(this); // Suppress finalization so we don't try and clean up multiple times.
            }
        }

        /// <summary>
        /// Override hook; this class holds no resources of its own, so the body is empty.
        /// </summary>
        protected virtual void OnDispose(bool disposing)
        {
        }

        ~ParticlesSplitterOld()
        {
            OnDispose(false);
        }
    }
}
