/*
 * Turns a tile's grayscale BSE image into particle fragments. FindParticleFragments runs a new
 * MlaSplitter over the image, then converts each particle it returns into a byte-valued fragment
 * through the injected factory, giving it a contour perimeter, a pixel count and a contour area.
 * Each call replaces currentSplitter, so GetDebugImageTree reports on the most recent call. Each
 * call also overwrites the run time in the single testingResults object that SaveTestingResults
 * hands out. Fragment ids restart at 0 on every call, and disposal only records itself and calls
 * the OnDispose hook, which does nothing here.
 */
using System.Drawing;
using ClassifiedResult.Id;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using ImageProcessing.Extensions;
using ImageProcessing.ParticleProcessing.MLA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using ClassifiedResult.Types;

namespace ImageProcessing.ParticleProcessing
{
    public class ParticlesSplitterMLA : IParticlesSplitter, IDisposable
    {
        private IParticleFragmentFactory<byte> _particleFragmentFactory;
        /// <summary>
        /// Null until the first FindParticleFragments call, then replaced on every call, so it
        /// always refers to the splitter of the latest run.
        /// </summary>
        private MlaSplitter currentSplitter;
        /// <summary>
        /// Created once in the constructor and reused for every call; only TotalProcessingTime is
        /// written here, and each call overwrites it.
        /// </summary>
        public ParticleSplittingTestResults testingResults; 
        
        public ParticlesSplitterMLA(IParticleFragmentFactory<byte> particleFragmentFactory)
        {
            _particleFragmentFactory = particleFragmentFactory;
            testingResults = new ParticleSplittingTestResults();
        }

        /// <summary>
        /// The timing covers both particle finding and fragment building, measured with wall-clock
        /// DateTime.Now. The cancellation token and the testing flag reach only the splitter, not
        /// fragment building.
        /// </summary>
        public IParticlesSeparationResult FindParticleFragments(ITile tile, Image<Gray, byte> tileBseImage, IParticleSplitterSettings splitterSettings, CancellationToken cancellationToken, bool produceTestingResults = false)
        {
            var procTimeStart = DateTime.Now;
            currentSplitter = new MlaSplitter();
            var minParticleArea = splitterSettings.MinimumParticleSizeInPixels;
            var initialParticles = currentSplitter.FindParticles(new Image8Bit(tileBseImage), splitterSettings, cancellationToken, produceTestingResults);
            var productionResults = CreateParticlesSeparationResults(tile, initialParticles, splitterSettings);
            var procTimeEnd = DateTime.Now;
            testingResults.TotalProcessingTime = procTimeEnd - procTimeStart;
            return productionResults;
        }

        public IParticleSplittingTestResults SaveTestingResults(string destinationDirectory)
        {
            return testingResults;
        }

        /// <summary>
        /// Returns null before any run, or when the latest splitter produced no debug tree.
        /// </summary>
        public MlaSplitResultImage GetDebugImageTree()
        {
            if (currentSplitter != null && currentSplitter.DebugResultTree != null)
            {
                return currentSplitter.DebugResultTree;
            }
            return null;
        }

        private ParticlesSeparationResult CreateParticlesSeparationResults(ClassifiedResult.Interface.DataSource.ITile tile, List<IProcessingParticle> finalParticles, IParticleSplitterSettings splitSettings)
        {
            var processParticleFragments = CreateParticleFragments(finalParticles, tile);
            return new ParticlesSeparationResult(processParticleFragments, splitSettings);
        }

        private IList<IParticleFragment<byte>> CreateParticleFragments(
                    List<IProcessingParticle> processedParticles,
                    ITile tile)
        {
            var fragments = new List<IParticleFragment<byte>>();
            // Ids count up from 0 in the order the splitter returned the particles, so they are
            // unique within one result but repeat across calls.
            uint fragmentProcessingId = 0;
            foreach (var processedParticle in processedParticles)
            {
                var particleFragmentId = new ParticleFragmentId(fragmentProcessingId);

                using (var particleFragmentTemp = new VectorOfVectorOfPoint())
                {
                    // External keeps only the outer outlines, so holes in a mask add no contour.
                    // ChainApproxSimple stores only the end points of straight runs, so the
                    // perimeter holds corner points rather than every boundary pixel.
                    CvInvoke.FindContours(processedParticle.Mask, 
                        particleFragmentTemp, null, 
                        RetrType.External, 
                        ChainApproxMethod.ChainApproxSimple);

                    // The pixel count and the contour area differ. For a filled 3x3 square mask,
                    // this returns 9, while the contour runs through pixel centres at (0,0),
                    // (2,0), (2,2) and (0,2), so its area is 4.
                    var pixelCount = CvInvoke.CountNonZero(processedParticle.Mask);
                    // Expects the mask to hold at least one outline; only the first contour found
                    // is used, for both the area and the perimeter.
                    var greensCount = CvInvoke.ContourArea(particleFragmentTemp[0]);

                    // Contour points are relative to the particle mask, so the particle's offset
                    // in the tile image and the tile's Left and Top are added. For example, (2,3)
                    // with offset (10,20) on a tile at (1000,500) becomes (1012,523).
                    var perimeter = particleFragmentTemp
                        .ToArrayOfArray()
                        .First()
                        .Select(
                            p => 
                            new Point(
                                x: p.X + processedParticle.XOffsetFromTileImage + tile.Left(), 
                                y: p.Y + processedParticle.YOffsetFromTileImage + tile.Top()))
                        .ToArray();

                    // Unlike the perimeter, the bounding rectangle is passed on with no tile
                    // offset added.
                    var fragment = BuildParticleFragment(
                        tile, 
                        processedParticle.BoundingRectangle, 
                        particleFragmentId,
                        processedParticle.Mask, 
                        processedParticle.BseData.Image,
                        perimeter,
                        pixelCount,
                        greensCount);

                    fragments.Add(fragment);
                    fragmentProcessingId++;
                }
            }
            return fragments;
        }

        private IParticleFragment<byte> BuildParticleFragment(ITile tile, Rectangle boundingRect, ParticleFragmentId fragmentId, Image<Gray, byte> particleMask, Image<Gray, byte> particleBSE, Point[] perimeter, int pixelCount, double greensCount)
        {

        // Built from the rectangle's top-left corner and its Right and Bottom, which in
        // System.Drawing are X+Width and Y+Height, one past the last pixel.
        Dictionary<PixelEdge, bool> bounderyLookup = ParticleExtensions.CreateNewParticleBoundaryLookup(tile,
            new Point(boundingRect.Left, boundingRect.Top),
            new Point(boundingRect.Right, boundingRect.Bottom));

            return _particleFragmentFactory.Create(
                tileId: tile.TileId,
                fragmentId: fragmentId,
                tileLeft: boundingRect.Left,
                tileTop: boundingRect.Top, 
                width: boundingRect.Width, 
                height: boundingRect.Height,
                tileBoundaries: bounderyLookup,
                maskData: particleMask.Data,
                bseData: particleBSE.Data,
                perimeter: perimeter,
                pixelCount: pixelCount,
                greensCount: greensCount
                ); 
        }

        #region IDisposable

        ///  To detect redundant calls
        private bool disposed;

        /// <summary>
        /// The disposed flag is set only after OnDispose returns, so later calls do nothing. The
        /// finalizer still calls OnDispose(false) if Dispose was never called.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                OnDispose(true);
                disposed = true;

                // Take this Object off the Finalization(Queue)
                // and prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing">dispose is in progress</param>
        protected virtual void OnDispose(bool disposing)
        {
        }

       /// <summary>
       /// Finalize method for this Object.
       /// </summary>
        ~ParticlesSplitterMLA()
        {
            // do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            OnDispose(false);
        }

        #endregion
    }
}
