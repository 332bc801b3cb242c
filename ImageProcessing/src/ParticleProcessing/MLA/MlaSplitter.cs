using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ImageProcessing.ParticleProcessing.MLA.Interfaces;
using Welteren.Utils.Common.Disposable;

namespace ImageProcessing.ParticleProcessing.MLA
{
    /// <summary>
    /// Implementation of MLA algorithm described in "A Multilocation Acquisition and Processing Scheme for the Study of
    /// Particulate Materials using a Scanning Electron Micrscope" (Hunt et al)
    /// </summary>
    public class MlaSplitter
    {
	    private readonly ISplitterFactory splitterFactory;
	    private readonly IIterationSplitSettingsFactory iterationSplitSettingsFactory;
	    private readonly IParticleSplitterLoopFactory particleSplitterLoopFactory;

	    public MlaSplitResultImage DebugResultTree;

	    public MlaSplitter(ISplitterFactory splitterFactory,
		    IIterationSplitSettingsFactory iterationSplitSettingsFactory,
		    IParticleSplitterLoopFactory particleSplitterLoopFactory)
	    {
		    this.splitterFactory = splitterFactory;
		    this.iterationSplitSettingsFactory = iterationSplitSettingsFactory;
		    this.particleSplitterLoopFactory = particleSplitterLoopFactory;
	    }

	    public MlaSplitter() : this(new SplitterFactory(),
			    new IterationSplitSettingsFactory(),
			    new ParticleSplitterLoopFactory())
	    {
	    }

		/// <summary>
		/// Perform deagglomeration on passed in BSE data and settings, successful split children are added to output. Caller is responsible for storing measurement data associated with children.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="splitterSettings"></param>
		/// <param name="cancellationToken"></param>
		/// <param name="produceTestingResults"></param>
		/// <returns></returns>
		public List<IProcessingParticle> FindParticles(IImage8Bit image,
			IParticleSplitterSettings splitterSettings,
			CancellationToken cancellationToken,
			bool produceTestingResults = false)
			{
				using (new ProcessPriorityIdle(ProcessPriorityClass.Idle, ThreadPriority.Lowest))
				{
					DateTime? firstPassStart = produceTestingResults ? DateTime.Now : null;
					//This is the first pass finding all of the larger particles. These get split up by the deagglomeration step.
					List<IProcessingParticle> splitParticles = GetFirstPassParticles(image, 255, splitterSettings.BackgroundThreshold, splitterSettings.MinimumParticleSizeInPixels);

					DateTime? firstPassEnd = produceTestingResults ? DateTime.Now : null;

					// Returns an empty dictionary when testing results are off, so the later
					// lookups into it are only reached under the same flag.
					var resultDictionary = StorePerformanceTimingForFirstPass(image, produceTestingResults, firstPassStart, splitParticles, firstPassEnd);

					MlaSplitterSettings settings = splitterSettings.MlaSplitSettings;

					int loopIterations = settings.LoopIterations;
					// A background threshold of zero skips every split iteration, and the
					// first-pass particles are returned unchanged.
					if (splitterSettings.BackgroundThreshold == 0)
					{
						loopIterations = 0;
					}

					// The E, T and F splitters are built once for the whole image and disposed
					// when this block ends, so they must not be kept beyond this call.
					using (var splittersWrapper = new MlaParticleSplitterThreadLocal(image,
						im =>
						{
							return GenerateSplitters(im,
							    splitterSettings.MinimumParticleSizeInPixels, 255,
							    splitterSettings.BackgroundThreshold, produceTestingResults);
						},
						particleSplitterLoopFactory.Create))
					{
						// Iterations count down from LoopIterations to 1, and the iteration number
						// is passed to the settings factory, so a loop value of 2 creates settings
						// for 2 and then 1.
						for (int iteration = loopIterations; iteration > 0; iteration--)
						{
							IIterationSplitSettings iterationSettings = iterationSplitSettingsFactory.Create(iteration, settings);

							var iterationParticles = new List<IProcessingParticle>(splitParticles.Count);
							iterationParticles.AddRange(splitParticles);

							// Children of a successful split go straight back through the splitter
							// within the same iteration. The loop ends once a round produces no
							// new children.
							while (iterationParticles.Any())
							{
								var stillRequiringSplitting = new List<IProcessingParticle>(iterationParticles.Count);
								foreach (var particleToSplit in iterationParticles)
								{
									// Particles judged too small are skipped and stay in
									// splitParticles as they are.
									if (!DoesParticleRequireDeagg(particleToSplit, splitterSettings))
									{
										continue;
									}

									var splitter = splittersWrapper.SplitterLoop;

									//attempt to split this particle with different methods (splitSequence) until we have successfully split it. Should normally be 3 or less iterations.
									ISplitResults splitResults = splitter.TrySplit(particleToSplit, settings.SplitSequence, iterationSettings, cancellationToken);

									//Successful split occured, add the split particles to the beginning of the list so that they can be tried for splitting if they also require it.
									if (splitResults.SuccessfullySplit)
									{
										//Remove the original particle so as to not double count it when it comes back as successfully split.
										splitParticles.Remove(particleToSplit);
										// splitParticles is changed while iterationParticles is
										// being walked. That works only because iterationParticles
										// is a separate copy.
										splitParticles.AddRange(splitResults.ParticlesSplitFromParent);
										stillRequiringSplitting.AddRange(splitResults.ParticlesSplitFromParent);

										// Store times in dictionary
										if (produceTestingResults)
										{
											lock (resultDictionary)
											{
												// Every particle reaching this point came from the
												// first pass or from an earlier split, so both cases
												// already have an entry in the dictionary.
												resultDictionary[particleToSplit].TimeToSplit = splitResults.TimeToSplit;
												resultDictionary[particleToSplit].SplitMethodCreatedFrom = splitResults.SplitTypeUsed;
												foreach (var splitParticle in splitResults.ParticlesSplitFromParent)
												{
													if (!resultDictionary.ContainsKey(splitParticle))
													{
														resultDictionary.Add(splitParticle, new MlaSplitResultImage(){Image = splitParticle.BseData});
													}
													
													resultDictionary[particleToSplit].Children.Add(resultDictionary[splitParticle]);
												}
											}
										}
									}
								}

								//try to split any particles which were split at the last iteration of the loop.
								iterationParticles.Clear();
									iterationParticles.Capacity = stillRequiringSplitting.Count;
								iterationParticles.AddRange(stillRequiringSplitting);
							}
						}
					}

					return splitParticles;
				}
			}

		/// <summary>
		/// Check if particle is larger than the minimum size. Reduces the number of iterations for generating this image.
		/// </summary>
		/// <param name="particleToSplit"></param>
		/// <param name="splitterSettings"></param>
		/// <returns></returns>
		private bool DoesParticleRequireDeagg(IProcessingParticle particleToSplit, IParticleSplitterSettings splitterSettings)
        {
            var rect = particleToSplit.BoundingRectangle;
			// A particle no larger than three times the minimum size on both sides is never split.
			// For example, with a minimum of 10, a 30x30 box is skipped and a 31x30 box goes on to
			// the next check.
			if (rect.Width <= splitterSettings.MinimumParticleSizeInPixels * 3 && rect.Height <= splitterSettings.MinimumParticleSizeInPixels * 3)
			{
				return false;
			}

			//For particles with a generic shape we find an estimate for the minimum
			//radius of a circumscribing circle by taking the average of the rectangles height.width
			//by the pixel area / pi needs review for assumptions being made about typical morphology of particles being split.
			var rect2 = particleToSplit.BoundingRectangle;
            var pixelArea = particleToSplit.CountNonZeroPixelsInMask;

            // This value is the diagonal of the bounding box, not a radius. A 30x40 box gives 50.
            var circularBoundingRadiusEstimate = Math.Sqrt((double)rect2.Width * rect2.Width + (double)rect2.Height * rect2.Height);

            // Area divided by pi divided by the diagonal. For example, 1000 pixels with a 50
            // diagonal gives about 6.4.
            var minBoundingRadiusEstimate = pixelArea / Math.PI / circularBoundingRadiusEstimate;

            // Both estimates must be 10 or less for the particle to be skipped.
            if (circularBoundingRadiusEstimate <= 10 && minBoundingRadiusEstimate <= 10)
            {
                return false;
            }

            //recently implemented for particles with very similar bounding parameters that do not have geometric
            //symmetry, but consist of many pixels (found in the xls example). This could be due to the shitty edge detection
            //algorithm currently employed which may be adding a ton of pixels to the edges of initial particles.
            if (circularBoundingRadiusEstimate >= 600)
            {
                return true;
            }
            return true;
        }

        private Dictionary<IProcessingParticle, MlaSplitResultImage> StorePerformanceTimingForFirstPass(IImage8Bit image,
	        bool produceTestingResults, DateTime? firstPassStart, List<IProcessingParticle> fullySplitParticles,
	        DateTime? firstPassEnd)
        {
	        var resultDictionary = new Dictionary<IProcessingParticle, MlaSplitResultImage>();
	        if (produceTestingResults)
	        {
		        // Only called with testing on, where both timestamps are set; with testing off the
		        // Value reads are never reached.
		        DebugResultTree = new MlaSplitResultImage() {Image = image, TimeToSplit = (firstPassEnd.Value - firstPassStart.Value), SplitMethodCreatedFrom = SplitType.FirstPass };
		        foreach (var splitParticle in fullySplitParticles)
		        {
			        if (!resultDictionary.ContainsKey(splitParticle))
			        {
				        resultDictionary.Add(splitParticle, new MlaSplitResultImage() {Image = splitParticle.BseData, SplitMethodCreatedFrom = SplitType.FirstPass});
			        }

			        DebugResultTree.Children.Add(resultDictionary[splitParticle]);
		        }
	        }

	        return resultDictionary;
        }


        private List<IProcessingParticle> GetFirstPassParticles(IImage8Bit image, short upperBackgroundThreshold, short lowerBackgroundThreshold, int minimumParticleSizePixels)
        {
	       // The first-pass splitter is disposed before the particle list is returned, so the list
	       // must not depend on it staying alive.
	       using ( var first = splitterFactory.CreateFirstPassSplitter(image, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixels))
	       {
		       return first.FirstPassDeagg();
	       }
        }

        /// <summary>
        /// Each of the three splitters gets its own instance bound to the image passed in, which
        /// may be a thread-safe clone.
        /// </summary>
        internal IParticleSplitters GenerateSplitters(IImage8Bit image, int minimumParticleSizePixel, short upperBackgroundThreshold, short lowerBackgroundThreshold, bool produceTestingResults)
        {
            var splitters = new ParticleSplitters
            {
                ESplitter = splitterFactory.CreateDeaggSplitter(SplitType.E, image, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixel),
                TSplitter = splitterFactory.CreateDeaggSplitter(SplitType.T, image, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixel),
                FSplitter = splitterFactory.CreateDeaggSplitter(SplitType.F, image, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixel)
            };

            return splitters;
        }
    }
}
