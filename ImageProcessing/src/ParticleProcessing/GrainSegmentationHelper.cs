using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ClassifiedResult.Interface.Particles;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common.Collections;

namespace ImageProcessing.ParticleProcessing
{
	/// <summary>
	/// Segments one particle image into grains by bilateral smoothing, kmeans intensity clustering
	/// and flood fill inside the particle mask. It can also merge small grains into neighbouring
	/// larger ones.
	/// </summary>
	public class GrainSegmentationHelper : IGrainSegmentationHelper
	{
		#region Properties

		public string Description
		{
			get { return "Legacy-Kmeans"; }
		}

		public bool SupportsParallelImplementation => false;

		#endregion

		#region IGrainSegmentationHelper implementation

		/// <summary>
		/// Checks that exactly one image is given, converts the pixel resolution into a total width
		/// in microns, and passes the work to the lower overload.
		/// </summary>
		public IList<GrainRegion> FindSimpleGrains(IList<Bitmap> bseTile, LengthMicrons minimumFeatureWidthMicrons,
			MicronsPerPixel imageResolution, LengthMicrons desiredFallbackGridModePointSpacing,	IParticleFragment<byte> particleMask,
			IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold, bool runCodysPostProcesseingGrainMergingThingThatIsReallySlow = false)
		{
			if (bseTile == null)
			{
				throw new ArgumentNullException(nameof(bseTile), "Image cannot be null");
			}

			// Exactly one image is accepted; any other count throws.
			if (bseTile.Count != 1)
			{
				throw new ArgumentOutOfRangeException(nameof(bseTile), $"{Description} segmentation: This segmentation algorithm only supports 1 image for segmentation - you supplied {bseTile.Count}");
			}

			// This is the total image width in microns. It is divided back by the width to get the
			// pixel size at 66.
			var totalHorizontalMicrons = imageResolution * bseTile[0].Width;

			// Call lowest level segmentation find grains, create GrainRegion objects and return to client.
			return FindSimpleGrains(bseTile[0],
					minimumFeatureWidthMicrons.Value,
					totalHorizontalMicrons.Value,
					particleMask,
					runCodysPostProcesseingGrainMergingThingThatIsReallySlow)
				.ToList();
		}

		/// <summary>
		/// This algorithm currently only supports one image for computation
		/// </summary>
		public IEnumerable<GrainRegion> FindSimpleGrains(Bitmap particleBSE, double minimumFeatureWidthMicrons, double totalHorizontalMicrons, IParticleFragment<byte> particleFragment, bool runCodysPostProcesseingGrainMergingThingThatIsReallySlow = false)
		{
			var bsePixelSize = totalHorizontalMicrons / particleBSE.Width;
			var allGrains = FindAllPossibleGrains(particleBSE, particleFragment, bsePixelSize, minimumFeatureWidthMicrons);

			// With no grains found, an empty array is returned, whatever the merge flag.
			if (!allGrains.Any())
			{
				return new GrainRegion[0];
			}

			if (!runCodysPostProcesseingGrainMergingThingThatIsReallySlow)
			{
				return allGrains;
			}

			List<GrainRegion> largeEnoughGrains, smallGrains, noiseGrains;
			SplitGrainsBySizeThresholds(allGrains, minimumFeatureWidthMicrons, out noiseGrains, out smallGrains, out largeEnoughGrains);
			// Edge case handling: if the mineral has no grains which are large enough, just move the largest
			// few grains out of the too small/too small to be noise into the large enough category.
			ShuffleLargestGrainsIfParticleOnlyHasSmallGrains(largeEnoughGrains, smallGrains, noiseGrains, 3);
			// The lookup is built from all grains before any merge. Merges later overwrite the
			// owner of the merged pixels.
			var particlePixelToGrainLut = CreateParticlePixelToGrainLookup(allGrains);

			if (largeEnoughGrains.Count == 0)
			{
				return largeEnoughGrains;
			}

			// Merging runs in three stages. First, noise grains merge into small grains. Then the
			// small grains merge into the large grains, and then the noise left over.
			var mergeOneSmallGrains = MergeSmallGrains(noiseGrains, ref smallGrains, ref particlePixelToGrainLut);
			var remainingSmallGrains = MergeSmallGrains(smallGrains, ref largeEnoughGrains, ref particlePixelToGrainLut);
			MergeSmallGrains(mergeOneSmallGrains, ref largeEnoughGrains, ref particlePixelToGrainLut);
			// Noise grains still unmerged after the last stage are dropped, because the value
			// returned is not used.
			largeEnoughGrains.AddRange(remainingSmallGrains); // we might as well include them as grains, at least it provides the most information to the end user
			return largeEnoughGrains;
		}

		public bool IsGrainAboveSizeThreshold(GrainRegion grain, double minimumFeatureWidthMicrons)
		{
			// The area limit is the square of the width limit, so a 2 µm width also requires 4 µm²
			// of area. All three conditions must hold.
			var minimumFeatureSizeInMicrons = minimumFeatureWidthMicrons * minimumFeatureWidthMicrons;
			return grain.WidthInMicrons >= minimumFeatureWidthMicrons &&
				   grain.HeightInMicrons >= minimumFeatureWidthMicrons &&
				   grain.AreaInMicrons >= minimumFeatureSizeInMicrons;
		}

		#endregion

		#region Private functions

		/// <summary>
		/// This function smooths the source image (baseImage) using a bilateral filter. It conserves edges while smoothing noise.
		/// This function augments smoothing by applying additional pairs of
		/// bilateral filters to the source image. These is a trade-off between smoothing noise and not merging smaller grains.
		/// </summary>
		private static Image<Gray, byte> ComputeBilaterallySmoothedImage(Image<Gray, byte> sourceImage, int minFeaturePixelWidth)
		{
			var miniumumDiameterPixels = minFeaturePixelWidth;
			var baseImageFiltered = new Image<Gray, byte>(sourceImage.Width, sourceImage.Height);

			// Call CvInvoke.BilateralFilter to smooth image.
			using (var filteredOutputImage = new Image<Gray, byte>(sourceImage.Width, sourceImage.Height))
			{
				CvInvoke.BilateralFilter(sourceImage, baseImageFiltered, miniumumDiameterPixels, 6.0, 6.0, BorderType.Reflect101);
				// Each pass adds two more filters, and the pass count is the diameter divided by
				// 25, rounded up. For example, a diameter of 60 gives passes at i = 0, 25 and 50,
				// so 7 filters in all. A diameter of 0 or less gives only the first filter.
				for (int i = 0; i < miniumumDiameterPixels; i = i + 25)
				{
					CvInvoke.BilateralFilter(baseImageFiltered, filteredOutputImage, miniumumDiameterPixels, 6.0, 6.0, BorderType.Reflect101);
					CvInvoke.BilateralFilter(filteredOutputImage, baseImageFiltered, miniumumDiameterPixels, 6.0, 6.0, BorderType.Reflect101);
				}
			}
			return baseImageFiltered;
		}


		/// <summary>
		/// This function accepts smoothed BSE data, removes background, and prepares data in a format
		/// needed to perform kmeans cluster identification of grains.
		/// </summary>
		private static Matrix<float> BuildLinearForegroundArray(Image<Gray, byte> baseImage, Image<Gray, byte> mask, out Point[] locations)
		{

			// The array is sized by the nonzero mask count, and the scan below fills exactly that
			// many entries in row-major order.
			int totalCells = CvInvoke.CountNonZero(mask);
			locations = new Point[totalCells];
			Gray maskZero = new Gray(0);
			// Set up a matrix with all non-zero MASK and BASE values for kmeans processing.
			int cellIndex = 0;
			Matrix<float> linearImage = new Matrix<float>(1, totalCells);
			for (int r = 0; r < baseImage.Height; r++)
			{
				for (int c = 0; c < baseImage.Width; ++c)
				{
					if (!mask[r, c].Equals(maskZero))
					{
						// Intensities are scaled from 0-255 to 0.0-1.0 for kmeans.
						float lp = (float)(baseImage.Data[r, c, 0] / 255.0);
						linearImage[0, cellIndex] = lp;
						locations[cellIndex] = new Point(c, r);
						cellIndex++;
					}
				}
			}
			return linearImage;
		}

		/// <summary>
		/// This function prepares BSE data and find pixel cluster labels representing possible grains. 
		/// Outputs: validClusterValues (the set of unique cluster IDs), BSE image (modified clustered image used)
		/// </summary>
		private static Image<Gray, byte> PrepareBSEImageAndFindLabels(Image<Gray, byte> baseImage, Image<Gray, byte> mask, int minFeaturePixelWidth, out List<double> validClusterValues)
		{
			// Process base image to find pixel labels (cluster) for each pixel of image. Ignore 0 grayscale (false BSE) regions.
			var clusters = new ConcurrentDictionary<double, byte>(); // a list of unique clusters "labels" found by kmeans
			var kmeansProcessedImage =
				new Image<Gray, byte>(baseImage.Width, baseImage.Height); //clone of original image intensities, but labelled by kmeans
			using (var baseImageFiltered = ComputeBilaterallySmoothedImage(baseImage, minFeaturePixelWidth))
			using (var linearImage = BuildLinearForegroundArray(baseImageFiltered, mask, out var locations))
			{
				var termCrit = new MCvTermCriteria();
				using (Mat labels = new Mat())
				{
					using (Mat centers = new Mat())
					{
						// Kmeans wants a reasonable number of clusters to use, capped at 15
						var imageSize = linearImage.Size;
						// Kmeans needs at least as many samples as clusters. With 8 foreground
						// pixels, only 8 clusters are requested; otherwise 15. A mask with no
						// foreground gives 0 clusters.
						var maxNumClusters = Math.Min(imageSize.Width * imageSize.Height, 15);
						// Call Kmeans for linear image, get cluster labels per cell.
						CvInvoke.Kmeans(linearImage, maxNumClusters, labels, termCrit, 2, KMeansInitType.RandomCenters, centers);
						// Convert cluster center intensities from [0.0,1.0] to [0,255]
						using (Mat centersImage = new Mat())
						{
							centers.ConvertTo(centersImage, Emgu.CV.CvEnum.DepthType.Cv8U, 255, 0);
							using (var imageOfAllClusterValues = new Image<Gray, byte>(centersImage.Size.Width, centersImage.Size.Height))
							{
								centers.CopyTo(imageOfAllClusterValues);
								using (var labelsImage = labels.ToImage<Gray, byte>())
								{
									Parallel.For(0, locations.Length, i =>
									{
										var location = locations[i];
										var clusterIndex = labelsImage[i, 0];
										// Kmeans labels start at 0, so one is added to keep every
										// foreground cluster distinct from the 0 background left
										// in the labelled image. With 15 clusters the stored
										// values run from 1 to 15.
										var clusterValue = clusterIndex.Intensity + 1;
										// The dictionary is used only as a concurrent set of the
										// cluster values seen; the stored byte is ignored.
										clusters.AddOrUpdate(clusterValue, 0, (a, b) => 0);
										// Each index writes a different location, so the parallel
										// writes never touch the same pixel.
										kmeansProcessedImage[location] = new Gray(clusterValue);
									});
								}
							}
						}
					}
				}
			}
			// The background keeps 0 in the labelled image; cluster values returned here start at 1.
			validClusterValues = clusters.Keys.ToList();
			return kmeansProcessedImage;
		}

		/// <summary>
		/// Puts each grain into exactly one of three lists: large enough, small, or noise.
		/// </summary>
		private void SplitGrainsBySizeThresholds(List<GrainRegion> allGrains, double minimumFeatureWidthMicrons, out List<GrainRegion> noiseGrains, out List<GrainRegion> smallGrains, out List<GrainRegion> largeEnoughGrains)
		{
			noiseGrains = new List<GrainRegion>();
			smallGrains = new List<GrainRegion>();
			largeEnoughGrains = new List<GrainRegion>();
			// Grains failing the 3 µm test, which also requires 9 µm² of area, are counted as
			// noise. Grains between this and the minimum feature width are counted as small.
			var noiseGrainThresholdSizeInMicrons = 3;
			foreach (var grain in allGrains)
			{
				if (IsGrainAboveSizeThreshold(grain, minimumFeatureWidthMicrons))
				{
					largeEnoughGrains.Add(grain); // If the region is larger than minimum size, add to list of regions.
				}
				else if (IsGrainAboveSizeThreshold(grain, noiseGrainThresholdSizeInMicrons))
				{
					smallGrains.Add(grain); // Regions that are not as large as minimumSizeRegionMicrons but potentially could be merged with other regions
				}
				else
				{
					noiseGrains.Add(grain); // Add too small regions to noise list.
				}
			}
		}

		/// <summary>
		/// Does nothing when any large grain exists. Otherwise it moves up to
		/// requestedLargeGrainCount of the largest remaining grains into the large list.
		/// </summary>
		private static void ShuffleLargestGrainsIfParticleOnlyHasSmallGrains(List<GrainRegion> largeEnoughGrains, List<GrainRegion> smallGrains, List<GrainRegion> noiseGrains, int requestedLargeGrainCount)
		{
			// Handle a special case - if no grains are large enough, blast grains from noise and small grain categories
			// into the large grain category.
			if (largeEnoughGrains.Count > 0)
			{
				return;
			}

			// Noise and small grains are ranked together by area, and at most the requested number
			// move up. If fewer exist, all of them move.
			var grainsToShuffleIntoLargeCategory = smallGrains.Concat(noiseGrains).OrderByDescending(g => g.AreaInMicrons).ToList(); // Sort small grains from largest to smallest
			largeEnoughGrains.AddRange(grainsToShuffleIntoLargeCategory.Take(requestedLargeGrainCount));
			largeEnoughGrains.ForEach(g =>
			{
				// Each moved grain is taken out of whichever list held it, so no grain sits in two
				// categories.
				if (!smallGrains.Remove(g))
				{
					noiseGrains.Remove(g);
				}
			});
		}


		/// <summary>
		/// Returns every connected region of equal cluster value inside the mask, each sized in
		/// microns. Clusters are processed in parallel, each thread working on its own copy of the
		/// labelled image.
		/// </summary>
		private List<GrainRegion> FindAllPossibleGrains(Bitmap particleBSE, IParticleFragment<byte> particleFragment, double bsePixelSizeInMicrons, double minFeatureSizeInMicrons)
		{
			if (bsePixelSizeInMicrons <= 0)
				throw new ArgumentOutOfRangeException(nameof(bsePixelSizeInMicrons), "BSE pixel size must be greater than 0");

			//////////////////////////
			/// Start Mask Preparation
			//////////////////////////
			ConcurrentStack<GrainRegion> allGrains = new(); // Externally a list but thread safe internally
			// Rounding up keeps the pixel width from falling below the micron minimum. For
			// example, 2.1 µm at 0.5 µm per pixel is 4.2, which becomes 5 pixels.
			var minimumFeatureSize = (int)Math.Ceiling(minFeatureSizeInMicrons / bsePixelSizeInMicrons); // The minimum feature size in pixel dimensions.
			using (var bseImage = particleBSE.ToImage<Gray, byte>()) // Force 8 channel grayscale bse img so things like edge detection don't "blow up"
			using (var maskImage = new Image<Gray, byte>(particleFragment.Pixels))
			{
				// Get bounding box for mask - this allows us to calculate true BSE portion and not waste resources
				var bounds = particleFragment.Bounds();
				// The BSE image is cropped to the particle bounds, while the mask pixels already
				// start at its own origin. This lines the two images up pixel for pixel.
				bseImage.ROI = bounds;
				maskImage.ROI = new Rectangle(0, 0, bounds.Width, bounds.Height);
				// Create copies of both images for cropping specifically in the masked area - prevents false flood filling regions outside of the mask (i.e. small label 45 grains).
				using (var grayscaleMaskedBseImage = maskImage.Copy())
				using (var fieldCopy = bseImage.Copy(grayscaleMaskedBseImage))
				{
					// Find possible grains - this is the main kmeans bit
					List<double> validClusterLabels;
					using (var baseImageReference = PrepareBSEImageAndFindLabels(fieldCopy, maskImage, minimumFeatureSize, out validClusterLabels))
					{
						//We need to create a thread-local variable that will be used by each parallel for loop delegate
						//Specifically - every thread of parallelism uses its own image independent from other objects (threads) operating on other data
						//We clone from a readonly (cloneable) image to do this (Emgu.CV images are readonly when Lightweight object = true)
						using (ThreadLocal<Image<Gray, byte>> threadLocalBaseImage = new(() =>
							   {
								   Image<Gray, byte> toReturn = null;
								   // Each thread clones the shared labelled image, and the lock
								   // stops concurrent clones of the same source.
								   lock (baseImageReference)
								   {
									   toReturn = baseImageReference.Clone();
								   }

								   return toReturn;
							   }, true))
						{
							try
							{
								//We know this will run to completion - allParticleValues is a final output container - users don't see this - if we do it this way, we don't need to lock each iteration
								Parallel.ForEach(validClusterLabels, new ParallelOptions() { MaxDegreeOfParallelism = Environment.ProcessorCount }, (clusterIndex) =>
								{
									FindMineralGrainsFromConnectedLabels(bsePixelSizeInMicrons, clusterIndex, allGrains, fieldCopy, threadLocalBaseImage);
								});
							}
							finally
							{
								// Processing complete or failed - dispose of threadLocal variables
								threadLocalBaseImage.Values.ForEach((im) => im.Dispose());
							}
							//cleanup through automatic disposable calls
						}
					}
				}
			}

			// prevent noise from skewing grain analysis. If entire BSE image contains noise grains do not return them
			if (allGrains.Sum(grain => grain.AreaInMicrons) < minFeatureSizeInMicrons)
			{
				allGrains.Clear(); // Internal sum represents the status of the background (smaller than one grain) - no point in processing
			}

			return allGrains.ToList();
		}

		/// <summary>
		/// Adds to allGrains one grain for each 4-connected region of the given cluster value found
		/// in this thread's image. Pixels that are zero in fieldCopy are skipped as start points.
		/// </summary>
		private static void FindMineralGrainsFromConnectedLabels(double bsePixelSizeInMicrons, double clusterIndex, ConcurrentStack<GrainRegion> allGrains, Image<Gray, byte> fieldCopy, ThreadLocal<Image<Gray, byte>> threadLocalBaseImage)
		{
			Gray foregroundIntensity = new Gray(0);
			Gray zero = new Gray(0);
			//Image to prevent flood fill from merging adjacent regions...
			//Add 2 pixels to each column and row to prevent flood fill from exceeding image bounds.

			// The thread-local image is fetched once per call
			var imageInstance = threadLocalBaseImage.Value;
			// A previous call on the same thread may have left an ROI set, so the full image is
			// restored before scanning.
			imageInstance.ROI = Rectangle.Empty;
			using (var floodFilledRegions = new Image<Gray, byte>(imageInstance.Width + 2, imageInstance.Height + 2))
			{
				Rectangle connectedGrainRectangle;
				// Loop through rows and increment column for every label found, chose raster over random due to small array size
				for (int row = 0; row < imageInstance.Height; ++row)
				{
					for (int column = 0; column < imageInstance.Width; ++column)
					{
						if (imageInstance[row, column].Intensity == clusterIndex)
						{
							// The +1 offset maps an image pixel into the bordered mask. A nonzero
							// value there means the pixel already belongs to a grain found in this
							// call, so it is not filled again.
							if (floodFilledRegions[row + 1, column + 1].Equals(foregroundIntensity))
							{
								// Final check before blob detection & flood fill
								if (!fieldCopy[row, column].Equals(zero))
								{
									// Find unique connected regions, clear found region to avoid future redundant processing
									using (var leakedPixelRange = new Image<Gray, byte>(imageInstance.Width + 2, imageInstance.Height + 2))
									{
										// MaskOnly with 255 shifted into bits 8-15 writes 255 into
										// the mask and leaves imageInstance untouched. Both
										// differences are 0, so only 4-connected pixels holding
										// exactly this cluster value join the region. The mask
										// must be 2 pixels wider and taller than the image, as
										// FloodFill requires.
										CvInvoke.FloodFill(imageInstance, leakedPixelRange, new Point(column, row), new MCvScalar(255),
														   out connectedGrainRectangle, new MCvScalar(0), new MCvScalar(0), Connectivity.FourConnected, (Emgu.CV.CvEnum.FloodFillType)((int)Emgu.CV.CvEnum.FloodFillType.MaskOnly | (255 << 8)));
										// Map leaked pixels into flood filled mask
										CvInvoke.cvCopy(leakedPixelRange, floodFilledRegions, leakedPixelRange);
										// Move grain blob detection to region of grayscale field
										var grainBoundsInFieldCopy = connectedGrainRectangle;
										// The mask coordinates are one pixel right and down of the
										// image coordinates because of its 1-pixel border. For
										// example, a rectangle at (10,4) in the image is at (11,5)
										// in the mask.
										grainBoundsInFieldCopy.Offset(new Point(1, 1)); // compensate for the 1 pixel offset caused by border expansion
										imageInstance.ROI = connectedGrainRectangle;
										leakedPixelRange.ROI = grainBoundsInFieldCopy;
										// Connected regions are confined, remove from search space
										using (var grainCrop = imageInstance.Copy(leakedPixelRange))
										using (var grainCrop2 = leakedPixelRange.Copy())
										{
											var numLabeledPixels = CvInvoke.CountNonZero(grainCrop);
											var microns = numLabeledPixels * bsePixelSizeInMicrons * bsePixelSizeInMicrons;
											var grainWidth = bsePixelSizeInMicrons * connectedGrainRectangle.Width;
											var grainHeight = bsePixelSizeInMicrons * connectedGrainRectangle.Height;
											GrainRegion grain = new GrainRegion(connectedGrainRectangle, grainCrop2.Data, grainWidth, grainHeight, microns);
											allGrains.Push(grain); // Concurrent stack is fine if that's what we want

											// Clear the ROIs per iteration
											imageInstance.ROI = Rectangle.Empty;
											leakedPixelRange.ROI = Rectangle.Empty;
											floodFilledRegions.ROI = Rectangle.Empty;
										}
									}
								}
							}
						}
					}
				}
			} // throwaway flood filled mask
		}

		/// <summary>
		/// This function merges acceptably large grains with small grains when small grains are adjacent to large grains. Ultimately
		/// this function calls TryToMergeFullyContainedGrains and TryToMergeNonFullyContainedGrains to do its work. Merging small grains
		/// to large grains immediately helps regions "grow" when searching for other small regions to merge with. This function allows
		/// regions to grow in iterative passes until all possible small grain <-> large grain merges are exhausted.
		/// </summary>
		/// <param name="tooSmallGrains">An aggregate list of extremely small grains that are not considered noise. Grains are broken
		/// into two categories, too small and too small to be noise.</param>
		private List<GrainRegion> MergeSmallGrains(List<GrainRegion> tooSmallGrains, ref List<GrainRegion> largeEnoughGrains, ref Dictionary<Point, GrainRegion> particlePixelLut)
		{
			// Ultimately this function returns small grains that cannot be merged - which are really too small to be considered meritorious
			// Create new list to hold too small grains - can't modify tooSmallGrains since it's an input list (pass by value)
			var leftoverMergeCandidates = tooSmallGrains.ToList();
			if (largeEnoughGrains.Count == 0)
			{
				return leftoverMergeCandidates; // Only noise - no point in merging
			}

			var allSmallGrainsCount = new List<GrainRegion>(); // This is a "lag" buffer to track iteration status
			// Keep looping until we are sure every possible merge has been attempted
			while (leftoverMergeCandidates.Count > 0)
			{
				// We will iterate until no smaller grains merge
				allSmallGrainsCount = leftoverMergeCandidates.ToList();
				Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>> nonFullyContainedGrains;
				// the small grain that we can't merge due to adjacency to multiple large grain candidates, we will merge with the large grain that we overlap with most pixels
				var grainsToRemove = TryToMergeFullyContainedGrains(largeEnoughGrains, ref particlePixelLut, leftoverMergeCandidates, out nonFullyContainedGrains);
				foreach (var grain in grainsToRemove)
				{
					leftoverMergeCandidates.Remove(grain); // Remove remaining small grains
				}

				var mergeableSmallGrains = TryToMergeNonFullyContainedGrains(ref particlePixelLut, nonFullyContainedGrains);
				foreach (var grain in mergeableSmallGrains)
				{
					leftoverMergeCandidates.Remove(grain);
				}

				// Determine if no new smaller grains merged, nothing left to do
				if (allSmallGrainsCount.Count == leftoverMergeCandidates.Count)
				{
					break;
				}
			}

			return leftoverMergeCandidates;
		}

		/// <summary>
		/// This function accepts all large grains and a dictionary of particle pixel grainRegious containing pixel (point) to grainRegiou
		/// object look up functionality. The lookup acceleration is a tradeoff of memory for processing speed. Each small grain
		/// is checked to see how many pixels of the boundary are touching a large grain. If the number of pixels > 0, with no pixels touching
		/// a third grain the grain is flagged as a merge candidate. After looping through all large grain and small grain options,
		/// the small grain is optionally merged with a larger grain and the lookup is updated to accurately reflect the new underlying
		/// structure. 
		/// </summary>
		private List<GrainRegion> TryToMergeFullyContainedGrains(List<GrainRegion> largeEnoughGrains, ref Dictionary<Point, GrainRegion> lut, List<GrainRegion> grainsToMerge, out Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>> nonFullyContainedGrains)
		{
			var grainsThatCouldntBeMerged = new List<GrainRegion>();
			nonFullyContainedGrains = new Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>>();
			foreach (var largeGrain in largeEnoughGrains)
			{
				foreach (var smallGrain in grainsToMerge)
				{
					// Do the small grain pixels touch exactly 1 large grain and no other grains?
					List<Point> largeGrainPixelsTouched = new List<Point>();
					// A merge grows largeGrain at once, and the lookup is updated straight after.
					// Later small grains in the same pass are tested against the grown grain.
					if (IsGrainMergable(largeGrain, smallGrain, lut, ref largeGrainPixelsTouched) && largeGrainPixelsTouched.Count > 0)
					{
						// merge the grains
						largeGrain.Merge(smallGrain);
						UpdateLutWithMerged(largeGrain, ref lut);
						// Let the client know we merged
						grainsThatCouldntBeMerged.Add(smallGrain);
					}
					else
					{
						// still want to catalog non fully contained regions for future resolution
						var distinctPixels = largeGrainPixelsTouched.Distinct().Count();
						var largeGrainPixelTouchedCountTuple = new Tuple<GrainRegion, int>(largeGrain, distinctPixels); ;
						if (nonFullyContainedGrains.ContainsKey(smallGrain))
						{
							nonFullyContainedGrains[smallGrain].Add(largeGrainPixelTouchedCountTuple);
						}
						else
						{
							nonFullyContainedGrains.Add(smallGrain, new List<Tuple<GrainRegion, int>> { largeGrainPixelTouchedCountTuple });
						}
					}
				}
			}
			return grainsThatCouldntBeMerged;
		}

		/// <summary>
		/// This function accepts remaining unmergable small grains and merges them with the large grain they are most adjacent to.
		/// </summary>
		private List<GrainRegion> TryToMergeNonFullyContainedGrains(ref Dictionary<Point, GrainRegion> lut, Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>> sharedSmallGrainsCollection)
		{
			var shallowCopyGrainList = new List<GrainRegion>();
			foreach (var entry in sharedSmallGrainsCollection)
			{
				GrainRegion mostTouchedGrain = null;
				var adjacentPixelCount = 0;
				foreach (var (largeGrainInQuestion, numberOfPixelsTouched) in entry.Value)
				{
					if (numberOfPixelsTouched > adjacentPixelCount)
					{
						adjacentPixelCount = numberOfPixelsTouched;
						mostTouchedGrain = largeGrainInQuestion;
					}
				}

				// The strict greater-than keeps the first large grain with the highest count on a
				// tie. A small grain touching no large grain stays unmerged.
				if (mostTouchedGrain != null && adjacentPixelCount != 0) // we don't have matching list index to dictionary key anymore, so we look for a null
				{
					mostTouchedGrain.Merge(entry.Key);
					UpdateLutWithMerged(mostTouchedGrain, ref lut);
					shallowCopyGrainList.Add(entry.Key); // indicate a merge was performed
				}
			}

			return shallowCopyGrainList;
		}

		private void UpdateLutWithMerged(GrainRegion changedGrain, ref Dictionary<Point, GrainRegion> particlePixelLut)
		{
			AddOrUpdateGrainInLut(changedGrain, ref particlePixelLut);
		}

		/// <summary>
		/// This function scans a small grain - visiting each "on" pixel - and checking the pixel to the L/R/Top/Bottom
		/// of the small grain to see what is there. If the neighborPixel is null, there is no grain - we are valid. If
		/// the neighbor pixel is in the lut and not equal to the small grain nor the large grain - we are invalid. Otherwise
		/// add the "touched" pixel to the list of touched pixels and continue. 
		/// </summary>
		private bool IsGrainMergable(GrainRegion largeGrain, GrainRegion smallGrain, Dictionary<Point, GrainRegion> particlePixelLut, ref List<Point> largeGrainPixelsTouched)
		{
			var mergable = true;
			for (int x = 0; x < smallGrain.Bounds.Width; ++x)
			{
				for (int y = 0; y < smallGrain.Bounds.Height; ++y)
				{
					if (IsPixelPartOfGrain(smallGrain, x, y))
					{
						var actualX = x + smallGrain.Bounds.Left;
						var actualY = y + smallGrain.Bounds.Top;
						var centroid = new Point(actualX, actualY);
						var left = new Point(centroid.X - 1, centroid.Y); // x-1
						var top = new Point(centroid.X, centroid.Y - 1); // x,y-1
						var right = new Point(centroid.X + 1, centroid.Y); // x+1
						var bottom = new Point(centroid.X, centroid.Y + 1); //x,y+1
						if (!IsNeighborPixelValid(left, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
						{
							mergable = false;
						}

						if (!IsNeighborPixelValid(top, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
						{
							mergable = false;
						}

						if (!IsNeighborPixelValid(right, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
						{
							mergable = false;
						}

						if (!IsNeighborPixelValid(bottom, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
						{
							mergable = false;
						}
					}
				}
			}

			return mergable;
		}

		private bool IsNeighborPixelValid(Point neighborPoint, Dictionary<Point, GrainRegion> particlePixelLut, GrainRegion originalGrain, GrainRegion largeGrain, ref List<Point> largeGrainPixelsTouched)
		{
			GrainRegion possibleSmallGrainPixel;
			// A point missing from the lookup belongs to no grain, for example background or
			// outside the particle. Such a point never blocks a merge.
			particlePixelLut.TryGetValue(neighborPoint, out possibleSmallGrainPixel);
			if (possibleSmallGrainPixel != null)
			{
				if (possibleSmallGrainPixel == originalGrain)
				{
					// no change - we are the same small grain
					return true;
				}

				if (possibleSmallGrainPixel == largeGrain)
				{
					largeGrainPixelsTouched.Add(neighborPoint);
					return true;
				}
				// there is something there - and it's a neighbor, so we can't merge
				return false;
			}

			return true;
		}

		private Dictionary<Point, GrainRegion> CreateParticlePixelToGrainLookup(List<GrainRegion> allGrains)
		{
			// Memory use grows with the number of particle pixels
			var particlePixelToGrainLut = new Dictionary<Point, GrainRegion>();
			foreach (var grain in allGrains)
			{
				AddOrUpdateGrainInLut(grain, ref particlePixelToGrainLut);
			}

			return particlePixelToGrainLut;
		}

		private void AddOrUpdateGrainInLut(GrainRegion grainRegion, ref Dictionary<Point, GrainRegion> lut)
		{
			//We take the image data - which is a segment of the image that the client cares about and we add
			//it to the "lookup table".  This table is a mapping system that is used to take actions on small grains 
			//which may need to merge into larger ones - this is a reverse map from point to grain and is tightly related to grain 
			//merging.
			int roiLeft = grainRegion.Bounds.Left;
			int roiTop = grainRegion.Bounds.Top;
			for (int x = 0; x < grainRegion.Bounds.Width; ++x)
			{
				for (int y = 0; y < grainRegion.Bounds.Height; ++y)
				{
					if (IsPixelPartOfGrain(grainRegion, x, y))
					{
						int actualX = x + roiLeft;
						int actualY = y + roiTop;
						var p = new Point(actualX, actualY);
						if (lut.ContainsKey(p))
						{
							// A pixel already in the table is reassigned to this grain, so a
							// merged pixel points to the grain that absorbed it.
							lut[p] = grainRegion;
						}
						else
						{
							lut.Add(p, grainRegion);
						}
					}
				}
			}
		}

		private bool IsPixelPartOfGrain(GrainRegion grainRegion, int x, int y)
		{
			// Grain masks hold 255 for member pixels, as written by the flood fill. Coordinates
			// are relative to the grain bounds.
			return grainRegion[x, y] == 255;
		}

		#endregion
	}
}
