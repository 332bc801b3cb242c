/*
 * Runs grain segmentation on a set of particle masks and passes each particle's grains to a
 * callback. It also returns the total seconds spent in segmentation, summed over all workers.
 * Workers run in parallel only when the helper supports it and single-threading is not forced.
 * Each worker thread gets its own copies of the BSE tile bitmaps through a ThreadLocal, so no two
 * threads read the same Bitmap. The copies are made under locks on the source list and on each
 * source bitmap, and every copy is disposed in a finally block. The work runs inside a
 * ProcessPriorityIdle scope created with below-normal priorities.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.Report.Types;
using Rendario.Applications.SelveLix.Utils;
using ImageProcessing.SampleSegmentation;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Disposable;
using Welteren.Utils.Common.System;

namespace ImageProcessing.ParticleProcessing.GrainSegmentation
{
    public class ParticleGrainSegmentationParallel
    {
        /// <summary>
        /// One result per particle mask; ParticleLocationInTile is the mask's Left/Top, so grain
        /// positions can be placed within the tile.
        /// </summary>
        public struct GrainSegmentationResult
        {
            public IParticleFragment<byte> ParticleMask;
            public Point ParticleLocationInTile;
            public List<GrainRegion> Grains;
        }

        private readonly IGrainSegmentationHelper _grainSegmentation;
        private readonly LengthMicrons _minimumFeatureWidthMicrons;
        private readonly MicronsPerPixel _imageResolution;
        private readonly LengthMicrons _desiredFallbackGridModePointSpacing;
        private readonly double _backgroundBse;

        public ParticleGrainSegmentationParallel(IGrainSegmentationHelper grainSegmentation, GrainSegmentationSettings grainSegmentationSettings)
        {
            this._grainSegmentation = grainSegmentation;

            this._minimumFeatureWidthMicrons = grainSegmentationSettings.MinimumGrainSize;
            this._imageResolution = grainSegmentationSettings.BsePixelSize;
            this._desiredFallbackGridModePointSpacing = grainSegmentationSettings.AdvancedSettings.FallBackGridModePixelSize;
            // Passed to the helper on every call, together with the reference channel.
            _backgroundBse = grainSegmentationSettings.BackgroundThreshold;
        }

        public bool ForceSingleThreadedAnalysis { get; set; }

        public double SegmentParticlesInParallel(IList<Bitmap> bseTile, IEnumerable<IParticleFragment<byte>> particleMasks, CancellationToken cancellationToken, Action<GrainSegmentationResult> grainSegmentationResultCallback, int referenceChannel = 0)
        {
            using (new ProcessPriorityIdle(ProcessPriorityClass.BelowNormal, ThreadPriority.BelowNormal))
            {
                // Uses one worker per logical processor, or a single worker when the helper cannot
                // run in parallel or the flag forces single-threaded analysis.
                int tasks = _grainSegmentation.SupportsParallelImplementation && !ForceSingleThreadedAnalysis ? Environment.ProcessorCount : 1;

                // Sums the per-particle wall-clock times, so with several workers it can exceed
                // real elapsed time, e.g. 4 workers each busy for 10 s give 40.
                var elapsedGrainSegmentationTime = 0.0;

                var backgroundBseThreshold = new IGrainSegmentationHelper.BackgroundBseThresholdChannel { ReferenceChannel = referenceChannel, BackgroundBseThreshold = _backgroundBse };

                // The factory locks the tile list so copies are not made at the same time.
                // trackAllValues is needed so the finally block can reach and dispose every
                // thread's copy.
                using (var tlsImages = new ThreadLocal<ThreadLocalImageList>(() => { lock(bseTile) { return new ThreadLocalImageList(bseTile); }}, trackAllValues: true))
                { 
                    try
                    {
                    particleMasks.RunForEachInParallelInReleaseModeButSequentiallyInDebugMode(particle =>
                    {
                        // Checked before each particle, so cancellation stops the work before any
                        // further particle is segmented.
                        cancellationToken.ThrowIfCancellationRequested();
                        
                        DateTime before = DateTime.Now;
                        var im = tlsImages.Value.Images;

                        // ToList forces the grain results to be built before the timer stops, so
                        // lazy work is counted in the elapsed time.
                        var grainsFound = _grainSegmentation.FindSimpleGrains(im, _minimumFeatureWidthMicrons, _imageResolution,
                            _desiredFallbackGridModePointSpacing, particle, backgroundBseThreshold).ToList();

                        var elapsedTime = DateTime.Now - before;
                        // InterlockedExtensions.Add is used because workers add to this double
                        // concurrently.
                        InterlockedExtensions.Add(ref elapsedGrainSegmentationTime, elapsedTime.TotalSeconds);

                        var grainsFoundWithOffset =
                            new GrainSegmentationResult
                            {
                                ParticleMask = particle,
                                Grains = grainsFound,
                                ParticleLocationInTile = new Point(particle.Left, particle.Top)
                            };

                        // Runs on whichever worker segmented the particle, so with more than one
                        // worker the callback can be entered from several threads.
                        grainSegmentationResultCallback(grainsFoundWithOffset);
                    
                    }, cancellationToken, tasks);
                    }
                    finally
                    {
                    
                    // Runs even on cancellation or an exception, so each thread's bitmap copies
                    // are released.
                    tlsImages.Values.ForEach(im => im.Dispose());
                    }
                }

                return elapsedGrainSegmentationTime;
            }
        }

        public double SegmentParticlesInParallel(Bitmap bseTile, IEnumerable<IParticleFragment<byte>> particleMasks, CancellationToken cancellationToken, Action<GrainSegmentationResult> grainSegmentationResultCallback)
        {
            // Wraps the single bitmap as a one-element list and uses channel 0 as the reference
            // channel.
            return SegmentParticlesInParallel(new[] { bseTile }, particleMasks, cancellationToken, grainSegmentationResultCallback, 0);
        }
    }

    /// <summary>
    /// Holds one thread's private copies of the source bitmaps; disposing it disposes all of those
    /// copies.
    /// </summary>
    internal sealed class ThreadLocalImageList : IDisposable
    {
        public List<Bitmap> Images { get; } 

        public ThreadLocalImageList(Bitmap srcImage) : this(new []{ srcImage }) { }
        
        public ThreadLocalImageList(IEnumerable<Bitmap> srcImages)
        {
            Images = new List<Bitmap>();

            foreach (var bmp in srcImages)
            {
                // Each source bitmap is locked while it is copied, because copying reads its
                // pixels.
                lock (bmp)
                {
                    Images.Add(new Bitmap(bmp));
                }
            }
        }

        public void Dispose() => Images.ForEach(im => im.Dispose());
    }
}
