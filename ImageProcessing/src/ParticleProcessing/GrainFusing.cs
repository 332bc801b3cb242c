/*
 * Splits a particle fragment into grain regions and measures how much border each grain shares
 * with its neighbours. FitGrainsToMask clips each candidate grain's mask to the fragment mask and
 * splits the result into connected outlines. It makes one DominantPoint per outline, plus porosity
 * points from flood-filled pore blobs. GenerateNeighbouringAssociationLookup takes such points and
 * finds nearby grains through a KD tree. For each grain it counts the perimeter pixels that are
 * 4-way adjacent to each neighbour or to background, and turns those counts into lengths. The only
 * state kept between calls is _maxProcessingThreads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Report.Types;
using Rendario.Applications.SelveLix.Utils;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
// ReSharper disable UnaccessedField.Local

namespace ImageProcessing.ParticleProcessing
{
	public class GrainFusing : IGrainFusing
	{
		/// <summary>
		/// Zero-valued pixel that CreatePorosityDominantPoints uses to spot flood-fill mask pixels
		/// not yet visited.
		/// </summary>
		protected static readonly Gray Background = new Gray(0);
		/// <summary>
		/// Offsets to the four edge-sharing neighbours: up, down, left, right. CheckFourWayPoints
		/// tests each perimeter pixel against them in this order.
		/// </summary>
		private static readonly Point[] _fourWayConnectedPixelDelta = new[]
		{
			new Point(0, -1),
			new Point(0, 1),
			new Point(-1, 0),
			new Point(1, 0),
		};
		/// <summary>
		/// Caps worker threads for the block loop in GenerateNeighbouringAssociationLookup.
		/// FitGrainsToMask does not read it.
		/// </summary>
		private int _maxProcessingThreads = Environment.ProcessorCount;
		/// <summary>
		/// Sizes the per-pixel history in CheckFourWayPoints. It must match the number of neighbour
		/// offsets, since at most one grain is recorded per offset.
		/// </summary>
		private const int FourWayNeighbourSize = 4;

		public GrainFusing()
		{
		}

		public void DisableParallelProcessing()
		{
			// With MaxDegreeOfParallelism at one, the association blocks run one after another.
			// FitGrainsToMask is unaffected.
			_maxProcessingThreads = 1;
		}

		/// <summary>
		/// For every candidate region, computes how much border it shares with each neighbour and
		/// with background. The result goes into that region's Associations before the region is
		/// added to the returned collection. Work is split into blocks of 256 grains. Up to 512
		/// grains (two blocks) run on the calling thread; otherwise blocks run in parallel. Each
		/// block writes only its own grains' Associations, but all blocks add to the same result.
		/// </summary>
		public ClassifiedParticlePoints GenerateNeighbouringAssociationLookup(IPropertyCalculator propertyCalculator, IDominantPoint backgroundDominantPoint, ISet<Point> particlePerimeter, IReadOnlyCollection<IDominantPoint> candidateRegions)
		{
			const int blockSize = 256;
			// ReSharper disable once InconsistentNaming
			const int DISCARD = 0;

			// Each region is wrapped once, so the tree and every block index the same list; block
			// bounds are positions in it.
			var kdGrains = candidateRegions.Select<IDominantPoint, IKDGrain>(cr => new KDGrain(cr)).ToList();
			var kdTree = new KDGrainTree(kdGrains);

			// For example, 600 grains give ceil(600/256)=3 blocks: [0,256), [256,512) and
			// [512,600).
			var blockCount = (int)Math.Ceiling((kdGrains.Count / (double)blockSize));
			var result = new ClassifiedParticlePoints();

			if (blockCount <= 2)
			{
				const int thisThreadStartIndex = DISCARD;
				var thisThreadStopIndex = kdGrains.Count;

				ProcessSubsetOfGrains(propertyCalculator, backgroundDominantPoint, particlePerimeter, kdGrains, kdTree, result, thisThreadStartIndex, thisThreadStopIndex);
			}
			else
			{
				var parallelOptions = new ParallelOptions
				{
					MaxDegreeOfParallelism = _maxProcessingThreads,
				};

				Parallel.For(DISCARD, blockCount, parallelOptions, outerLoopIndex =>
				{
					var thisThreadStartIndex = outerLoopIndex * blockSize;
					var thisThreadStopIndex = Math.Min(thisThreadStartIndex + blockSize, kdGrains.Count);

					ProcessSubsetOfGrains(propertyCalculator, backgroundDominantPoint, particlePerimeter, kdGrains, kdTree, result, thisThreadStartIndex, thisThreadStopIndex);
				});
			}

			return result;
		}

		private static void ProcessSubsetOfGrains(IPropertyCalculator propertyCalculator, IDominantPoint backgroundDominantPoint,
			ISet<Point> particlePerimeter, List<IKDGrain> kdGrains, KDGrainTree kdTree, ClassifiedParticlePoints result, int thisThreadStartIndex, int thisThreadStopIndex)
		{
			// Only grains returned by the tree query are painted into the region's padded mask, so
			// a grain the tree misses is never counted as an association.
			for (var gid = thisThreadStartIndex; gid < thisThreadStopIndex; gid++)
			{
				var kdGrain = kdGrains[gid];
				var associatedGrains = kdTree.FindAssociatedGrains(kdGrain);
				var dominantPoint = kdGrain.DominantPoint;

				dominantPoint.Associations = CreateAssociationMetadata(particlePerimeter, propertyCalculator, dominantPoint, backgroundDominantPoint, kdGrain.Region, associatedGrains.Select(c => c.DominantPoint));

				result.AddPoint(dominantPoint);
			}
		}

		/// <summary>
		/// Builds a small label image around one region and counts, for each neighbour, the
		/// region's perimeter pixels that touch it. The region mask sits in an array padded by one
		/// pixel, so the outer ring reads as label 0 (background). Candidates are painted over it
		/// as 254, 253, and so on, in enumeration order; later ones overwrite earlier ones where
		/// they overlap. Each perimeter pixel checks its four neighbours, and each distinct grain
		/// found adds one to that grain's count.
		/// </summary>
		public static IReadOnlyDictionary<IDominantPoint, LengthMicrons> CreateAssociationMetadata(ISet<Point> particlePerimeter, IPropertyCalculator propertyCalculator, IDominantPoint regionToProcess, IDominantPoint backgroundDominantPoint, Rectangle globalGrainBounds, IEnumerable<IDominantPoint> candidateRegions)
		{
			//Create a fourway connectivity image mask.
			//Select all neighbouring IClassifedGrains as they automatically intersect the queried candidate region.
			//Copy each candidate region into the image mask at it's global location.
			//
			//Iterate over the boundary pixel in the queried dominant point.
			//Test if this pixel (plus 4 way neighbour) is a member of candidate mask.
			//If so, the associated region will have it's lookup count incremented.
			//
			//At the end of the process, each remaining lookup entry will represent the total candidate regions pixels which are
			//4 way connected to this query region.

			//Create a full size mask to hold the union.
			//Test each query point against the the full union mask.

			const int backgroundLabel = 0;
			const int maxClassifiedLabel = 255;
			// Label 0 maps to the background point, so padding and unpainted pixels resolve to it.
			// Candidate labels are added as they are assigned.
			var grainMapping = new Dictionary<long, IDominantPoint>
			{
				{backgroundLabel, backgroundDominantPoint},
			};
			var grainAssociations = new Dictionary<IDominantPoint, int>();
			// Starts at 255 and is decremented before use, so the first candidate gets 254. 255 is
			// never a candidate label, and CheckFourWayPoints skips it.
			var overlappingGrainMask = maxClassifiedLabel;

			var paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt = CopyRegionMaskIntoPaddedImage(regionToProcess.MaskCopy(), regionToProcess.RegionBounds.Height,
				regionToProcess.RegionBounds.Width, globalGrainBounds, out var newBounds);

			foreach (var currentGrain in candidateRegions)
			{
				overlappingGrainMask--;
				// The label is mapped before the bounds test, so a candidate outside the padded
				// box still uses up a label but is never painted.
				grainMapping[overlappingGrainMask] = currentGrain;
				var overlap = currentGrain.RegionBounds;
				// Only the part inside the padded box is copied. For example, box (99,49,6,5) and
				// candidate (103,47,10,10) overlap at (103,49,2,5). That gives destination
				// (4,0,2,5) in the padded array and source (0,2,2,5) in the candidate mask.
				overlap.Intersect(newBounds);
				if (overlap.IsEmpty) continue;

				var destinationBounds = overlap;
				destinationBounds.Offset(-newBounds.Location.X, -newBounds.Location.Y);

				var sourceBounds = overlap;
				sourceBounds.Offset(-currentGrain.RegionBounds.X, -currentGrain.RegionBounds.Y);

				CopyPixelsFromOtherMask(paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt, destinationBounds, currentGrain.MaskCopy(), sourceBounds, (byte)overlappingGrainMask);
			}

			foreach (var dominantPointPerimeterLocation in regionToProcess.Perimeter)
			{
				CheckFourWayPoints(dominantPointPerimeterLocation, particlePerimeter, newBounds, paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt, grainAssociations, grainMapping);
			}

			// Counts are per perimeter pixel, so a neighbour touching 12 perimeter pixels becomes
			// CalculateLengthInMicrons(12).
			return grainAssociations.ToDictionary(kvp => kvp.Key, kvp => propertyCalculator.CalculateLengthInMicrons(kvp.Value));
		}

		/// <summary>
		/// Writes value into the destination wherever the source pixel is non-zero and leaves other
		/// pixels untouched. Each rectangle is in its own array's coordinates. Both must be the
		/// same size, otherwise a plain Exception is thrown.
		/// </summary>
		private static void CopyPixelsFromOtherMask(byte[,,] destinationMask, Rectangle destinationBounds, byte[,,] sourceMask, Rectangle sourceBounds, byte value)
		{
			if (destinationBounds.Size != sourceBounds.Size)
			{
				throw new Exception();
			}

			var width = destinationBounds.Width;
			var height = destinationBounds.Height;

			for (var y = 0; y < height; ++y)
			{
				for (var x = 0; x < width; ++x)
				{
					if (sourceMask[y + sourceBounds.Top, x + sourceBounds.Left, 0] > 0)
					{
						destinationMask[y + destinationBounds.Top, x + destinationBounds.Left, 0] = value;
					}
				}
			}
		}

		/// <summary>
		/// Returns a (height+2) x (width+2) array holding the mask shifted by one pixel, with a
		/// zero border. Only the top-left height x width of originalMask is read. The out rectangle
		/// is globalGrainBounds grown by one on each side. For example, bounds (100,50,4,3) give
		/// (99,49,6,5) and a 5x6 array in which global (100,50) is index [1,1].
		/// </summary>
		private static byte[,,] CopyRegionMaskIntoPaddedImage(byte[,,] originalMask, int height, int width, Rectangle globalGrainBounds, out Rectangle encompassingRectangle)
		{
			if (originalMask == null || originalMask.GetLength(2) != 1) throw new ArgumentOutOfRangeException("Expects a 3D array with length 1 in the 3rd dimension");

			encompassingRectangle = globalGrainBounds;
			encompassingRectangle.Inflate(1, 1);

			var paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt = new byte[height + 2, width + 2, 1];

			for (var y = 0; y < height; ++y)
			{
				for (var x = 0; x < width; ++x)
				{
					paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt[y + 1, x + 1, 0] = originalMask[y, x, 0];
				}
			}

			return paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt;
		}

		/// <summary>
		/// Credits each distinct grain at most once per perimeter pixel, so two sides against the
		/// same neighbour add 1, not 2. Only successful additions enter the history. A label
		/// rejected by AddAssociation is therefore tried again at a later neighbour, with the same
		/// outcome, since the check depends only on label and position.
		/// </summary>
		private static void CheckFourWayPoints(Point dominantPointPerimeterLocation, ISet<Point> particlePerimeter, Rectangle newBounds, byte[,,] paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt, Dictionary<IDominantPoint, int> grainAssociations, Dictionary<long, IDominantPoint> grainMapping)
		{
			var connectivityCaptureHistory = new long[FourWayNeighbourSize];
			var connectivityCaptureCounter = 0;

			foreach (var neighbourDelta in _fourWayConnectedPixelDelta)
			{
				var testNeighbour = dominantPointPerimeterLocation;
				testNeighbour.Offset(neighbourDelta);

				var grainId = GetPerimeterPointAssociation(newBounds, paddedDominantPointMaskWithNeighbouringGrainsRenderedOntoIt, testNeighbour);

				// Skips label 255, which neither background nor any candidate receives. A -1 from
				// outside the box is not skipped here; AddAssociation rejects it because no -1
				// label is mapped.
				if (grainId == byte.MaxValue) continue;

				var previouslyEncountered = false;
				for (var historyPointer = 0; historyPointer < connectivityCaptureCounter; ++historyPointer)
				{
					if (connectivityCaptureHistory[historyPointer] == grainId)
					{
						previouslyEncountered = true;
						break;
					}
				}

				if (!previouslyEncountered && AddAssociation(particlePerimeter, dominantPointPerimeterLocation, grainAssociations, grainMapping, grainId))
				{
					connectivityCaptureHistory[connectivityCaptureCounter++] = grainId;
				}
			}
		}

		/// <summary>
		/// Converts a global point to padded-array indices by subtracting the box origin. Returns
		/// -1 outside the box, otherwise the stored label from 0 to 255.
		/// </summary>
		private static int GetPerimeterPointAssociation(Rectangle bounds, byte[,,] image, Point testPoint)
		{
			if (!bounds.Contains(testPoint)) return -1;

			testPoint.Offset(-bounds.Location.X, -bounds.Location.Y);
			return image[testPoint.Y, testPoint.X, 0];
		}

		/// <returns><c>true</c> if association is added, <c>false</c> if a Grain is mapped but it does not meet the conditions to be added as an association. Will return <c>false</c> if no Grain is mapped to <paramref name="grainId"/>.</returns>
		private static bool AddAssociation(ISet<Point> particlePerimeter, Point position, Dictionary<IDominantPoint, int> grainAssociations, Dictionary<long, IDominantPoint> grainMapping, int grainId)
		{
			if(!grainMapping.TryGetValue(grainId, out var kdGrain)) return false;
			// A mapped point whose Id is Guid.Empty is credited only when the pixel lies on the
			// particle perimeter. Any other mapped point is always credited.
			if (kdGrain.Id == Guid.Empty && !particlePerimeter.Contains(position))
			{
				return false;
			}

			grainAssociations.IncrementTotal(kdGrain);

			return true;
		}



		/// <summary>
		/// Turns candidate grains into DominantPoints clipped to the mask fragment.GetMask returns
		/// for lowerBackgroundBseThreshold up to byte.MaxValue. Results from parallel work are
		/// collected in a bag, each keyed by (candidate index, contour index). With
		/// retainFixedOrder the results are sorted by that key; otherwise they come back in bag
		/// order.
		/// </summary>
		public IList<IDominantPoint> FitGrainsToMask(IMineralDatabase mineralDatabase, ParticleFragment fragment,
		                                             IReadOnlyList<IClassifiedGrainPoint> candidatePoints, IPropertyCalculator propertyCalculator,
		                                             double lowerBackgroundBseThreshold, CompositionalRange porosityCompositionalRange, Densitygcm3 porosityDensity, bool retainFixedOrder)
		{
			var backgroundMask = fragment.GetMask(lowerBackgroundBseThreshold, byte.MaxValue);
			
			// Each worker gets its own image, because FitSingleGrainToMask sets ROI on it. Passing
			// true tracks every copy so the finally block can dispose them all.
			using (var fragmentMask = new ThreadLocal<Image<Gray, byte>>(() => new Image<Gray, byte>(backgroundMask), true))
			{
				var dominantPoints = new ConcurrentBag<Tuple<int, int, IDominantPoint>>();

				// Porosity points are made only when a range is given and the fragment has a
				// porosity mask. They get key (0,0), so under retainFixedOrder they sort with
				// candidate 0's first contour.
				if (!(porosityCompositionalRange is null))
				{
					var particleFragmentPorosity = fragment.Porosity?.Mask.RepresentedRegionMask;
					if (particleFragmentPorosity != null)
					{
						CreatePorosityDominantPoints(fragment.GlobalBounds, particleFragmentPorosity, dominantPoints, propertyCalculator, porosityDensity, porosityCompositionalRange);
					}
				}


				try
				{
					var fragmentBounds = fragment.GlobalBounds;
					// cpid indexes candidatePoints and becomes the first sort key; i is the
					// contour index within that candidate.
					Rendario.Applications.SelveLix.Utils.ParallelForLoopExtensions.RunForLoopInParallelInReleaseModeButSequentiallyInDebugMode(candidatePoints.Count, cpid =>
					{
						FitSingleGrainToMask(mineralDatabase, candidatePoints[cpid], fragmentMask.Value, fragmentBounds, propertyCalculator).ForEachWithIndex((mask, i) =>
						{
							dominantPoints.Add(Tuple.Create(cpid, i, mask));
						});
					}, 1000, 1000);
				}
				finally
				{
					// Runs even when a worker throws, so no per-thread image outlives the call.
					fragmentMask.Values.ForEach(im => im.Dispose());
				}

				// The sort is stable, but the bag's enumeration order is not defined, so entries
				// with equal keys, such as the porosity (0,0) points, come out in no set order.
				return (retainFixedOrder
					       ? dominantPoints.OrderBy(n => n.Item1).ThenBy(n => n.Item2).Select(o => o.Item3)
					       : dominantPoints.Select(o => o.Item3)).ToList();
			}
		}

		/// <summary>
		/// Finds each 4-connected pore blob by flood fill and turns every external contour of it
		/// into a porosity DominantPoint. The mask is two pixels larger than the image, as
		/// FloodFill requires, and is offset by (1,1). It collects every filled pixel, so each blob
		/// is seeded only once, from its first unvisited pixel in row-major order.
		/// </summary>
		private static void CreatePorosityDominantPoints(Rectangle globalRegionBounds, byte[,,] particleFragmentPorosity, ConcurrentBag<Tuple<int, int, IDominantPoint>> dominantPoints, IPropertyCalculator propertyCalculator, Densitygcm3 porosityDensity, CompositionalRange porosityCompositionalRange)
		{
			var erodeColor = new MCvScalar(255);
			var loDiff = new MCvScalar();
			var upDiff = new MCvScalar();

			var porosityFragmentSize = particleFragmentPorosity.DimensionsAsSize();
			var paddedPorosityFragmentSize = new Size(porosityFragmentSize.Width + 2, porosityFragmentSize.Height + 2);

			using (var mask = new Image<Gray, byte>(paddedPorosityFragmentSize))
			{
				using (var image = new Image<Gray, byte>(particleFragmentPorosity))
				{
					for (var r = 0; r < porosityFragmentSize.Height; ++r)
					{
						for (var c = 0; c < porosityFragmentSize.Width; ++c)
						{
							if (particleFragmentPorosity[r, c, 0] == 0) continue;

							if (mask[r + 1, c + 1].Equals(Background))
							{
								using (var tmp = new Image<Gray, byte>(paddedPorosityFragmentSize))
								{
									// Zero loDiff and upDiff fill only pixels equal to the seed
									// value. blob receives the filled area's bounding box in image
									// coordinates.
									CvInvoke.FloodFill(image, tmp, new Point(c, r), erodeColor, out var blob, loDiff, upDiff, Connectivity.FourConnected);
									// Copies the fresh fill into the running mask, using the fill
									// as its own copy mask. This marks the blob as visited without
									// erasing earlier blobs.
									CvInvoke.cvCopy(tmp, mask, tmp);

									var blobRoi = blob;
									// Moves the box into padded coordinates so the ROI covers just
									// this blob.
									blobRoi.Offset(new Point(1, 1));
									tmp.ROI = blobRoi;

									using (var tmpCopy = tmp.Copy())
									{
										// Turns every non-zero fill mark into 255, so FindContours
										// and CountNonZero see a binary image.
										CvInvoke.Threshold(tmpCopy, tmpCopy, 0.0, 255.0, ThresholdType.Binary);

										using (var contours = new VectorOfVectorOfPoint())
										{
											CvInvoke.FindContours(tmpCopy, contours, null, RetrType.External, ChainApproxMethod.ChainApproxNone);

											for (var contourIndex = 0; contourIndex < contours.Size; ++contourIndex)
											{
												var contourPointList = contours[contourIndex];
												var contourBounds = CvInvoke.BoundingRectangle(contourPointList);

												// With one contour the whole blob's count is used;
												// with several, each contour's filled area is
												// counted separately.
												var positiveCount = contours.Size != 1 ? CalculatePixelCount(contourBounds, contours, contourIndex) : CvInvoke.CountNonZero(tmpCopy);
												// The blob's full ROI copy is passed as the mask and
												// is shared by all contours of that blob.
												var contourMask = tmpCopy.Data;
												var globalBounds = contourBounds;
												// Contour points are relative to the blob ROI, whose
												// origin is image pixel blob.Location. Adding that
												// and the fragment's global origin gives global
												// coordinates.
												globalBounds.Offset(globalRegionBounds.Location);
												globalBounds.Offset(blob.Location);
												var relativePerimeter = contourPointList.ToArray().Select(p =>
												{
													p.Offset(globalRegionBounds.Location);
													p.Offset(blob.Location);
													return p;
												}).ToArray();
												var dominantPoint = CreateDominantPoint(globalBounds, relativePerimeter, positiveCount, contourMask, propertyCalculator, porosityDensity, porosityCompositionalRange);
												dominantPoints.Add(Tuple.Create(0, 0, (IDominantPoint)dominantPoint));
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private static DominantPoint CreateDominantPoint(Rectangle porosityBounds, Point[] porosityPerimeter, long pixelCount, byte[,,] porosityMask, IPropertyCalculator propertyCalculator, Densitygcm3 porosityDensity, CompositionalRange porosityCompositionalRange)
		{
			return DominantPoint.CreatePorosityDominantPoint(porosityCompositionalRange, porosityBounds, porosityPerimeter, pixelCount, propertyCalculator, porosityMask, porosityDensity);
		}

		/// <summary>
		/// Intersects the candidate's and fragment's global boxes and sets matching ROIs on both
		/// masks. It ANDs the two masks and makes one DominantPoint per external contour that has
		/// pixels. There is no output when the boxes do not overlap. For example, candidate
		/// (100,200,50,40) and fragment (120,190,100,100) overlap at (120,200,30,40), giving
		/// fragment ROI origin (0,10) and candidate ROI origin (20,0).
		/// </summary>
		private static List<IDominantPoint> FitSingleGrainToMask(IMineralDatabase mineralDatabase, IClassifiedGrainPoint candidateClassifiedGrainPoint, Image<Gray, byte> fragmentMask, Rectangle fragmentBounds, IPropertyCalculator propertyCalculator)
		{
			var dominantPoints = new List<IDominantPoint>();
			var regionBounds = candidateClassifiedGrainPoint.GlobalRepresentedRegion;
			regionBounds.Intersect(fragmentBounds);

			if (regionBounds.Width > 0 && regionBounds.Height > 0)
			{
				var subSectionLocation = regionBounds.Location;
				subSectionLocation.Offset(-fragmentBounds.Location.X, -fragmentBounds.Location.Y);
				fragmentMask.ROI = new Rectangle(subSectionLocation, regionBounds.Size);

				var maskSubSectionLocation = regionBounds.Location;
				maskSubSectionLocation.Offset(-candidateClassifiedGrainPoint.GlobalRepresentedRegion.Location.X, -candidateClassifiedGrainPoint.GlobalRepresentedRegion.Location.Y);

				using (var mask = GetRegionMask(candidateClassifiedGrainPoint.GlobalRepresentedRegion, candidateClassifiedGrainPoint.RepresentedRegionMask.Value))
				{
					mask.ROI = new Rectangle(maskSubSectionLocation, regionBounds.Size);


					using(var matchedMask = fragmentMask & mask)
					{
						using (var contours = new VectorOfVectorOfPoint())
						{
							CvInvoke.FindContours(matchedMask, contours, null, RetrType.External, ChainApproxMethod.ChainApproxNone);

							dominantPoints.Capacity = contours.Size;

							for (var i = 0; i < contours.Size; ++i)
							{
								var contourPointList = contours[i];
								var contourBounds = CvInvoke.BoundingRectangle(contourPointList);

								var positiveCount = contours.Size != 1 ? CalculatePixelCount(contourBounds, contours, i) : CvInvoke.CountNonZero(matchedMask);

								// Contours whose count comes out zero produce no point.
								if (positiveCount == 0) continue;

								// Each contour's box replaces the previous ROI, so the point's
								// mask covers only that box.
								matchedMask.ROI = contourBounds;
								using (var contourMaskedFragment = matchedMask.Copy())
								{
									var globalBounds = contourBounds;
									// Contour coordinates are relative to the AND result, whose
									// global origin is regionBounds.Location.
									globalBounds.Offset(regionBounds.Location);

									var relativePerimeter = contourPointList.ToArray().Select(p =>
									{
										p.Offset(regionBounds.Location);
										return p;
									}).ToArray();

									var adjustedDominantPoint = new DominantPoint(mineralDatabase, candidateClassifiedGrainPoint,
									                                              globalBounds, relativePerimeter, positiveCount, propertyCalculator,
									                                              contourMaskedFragment.Data);

									dominantPoints.Add(adjustedDominantPoint);
								}
							}
						}
					}
				}
			}

			return dominantPoints;
		}

		/// <summary>
		/// Draws the contour filled (thickness -1), shifted by minus the box origin so it starts at
		/// (0,0) on a canvas of the box's size, then counts set pixels. The filled polygon includes
		/// any holes it encloses.
		/// </summary>
		private static int CalculatePixelCount(Rectangle boundingBox, VectorOfVectorOfPoint contours, int index)
		{
			using (var countingCanvas = new Image<Gray, byte>(boundingBox.Size))
			{
				CvInvoke.DrawContours(countingCanvas, contours, index, new MCvScalar(255), -1, LineType.EightConnected, null, int.MaxValue, new Point(-boundingBox.X, -boundingBox.Y));

				return CvInvoke.CountNonZero(countingCanvas);
			}
		}

		/// <summary>
		/// Without a stored mask, the candidate covers its whole rectangle with every pixel at 255.
		/// </summary>
		private static Image<Gray, byte> GetRegionMask(Rectangle region, byte[,,] mask)
		{
			if (mask != null) return new Image<Gray, byte>(mask);

			return new Image<Gray, byte>(region.Size.Width, region.Size.Height, new Gray(byte.MaxValue));
		}
	}
}
