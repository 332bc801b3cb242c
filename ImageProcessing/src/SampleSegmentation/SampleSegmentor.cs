/*
 * Runs particle detection and grain segmentation on either a dataset or a single image file. A
 * single file is wrapped as a one-tile dataset and passed to the shared ParticulateTileDataset,
 * whose factories are wired together in the constructor. Grain results for drawing are converted
 * from regions local to a particle into GrainData, with bounds and centroids shifted into tile
 * coordinates. The splitting and grain algorithms are mutable properties read at call time, so
 * changing them affects only later calls.
 */
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using ClassifiedResult.MapsSource;
using ClassifiedResult.Types;
using ClassifiedResult.Types.Particles;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Rendario.Applications.SelveLix.Report.Types;
using ImageProcessing.MaskProcessing;
using ImageProcessing.ParticleCollection;
using ImageProcessing.ParticleProcessing;
using ImageProcessing.ParticleProcessing.GrainSegmentation;
using static ImageProcessing.ParticleProcessing.GrainSegmentation.ParticleGrainSegmentationParallel;
using ITile = ClassifiedResult.Interface.DataSource.ITile;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;

namespace ImageProcessing.SampleSegmentation
{
    public class SampleSegmentor : ISampleSegmentor
    {
        /// <summary>
        /// Defaults used until a caller sets ParticleSplitAlgorithm or GrainSegmentationAlgorithm.
        /// </summary>
        private static readonly ParticleSplitterAlgorithm defaultParticleSplitterAlgorithm = ParticleSplitterAlgorithm.MLA;
        private static readonly GrainSegmentationAlgorithm defaultGrainSegmentationAlgorithm = GrainSegmentationAlgorithm.HybridKMeans;

        private readonly ParticulateTileDataset particulator;

        private ParticleSplitterAlgorithm particleSplitAlgorithm = defaultParticleSplitterAlgorithm;

        public ParticleSplitterAlgorithm ParticleSplitAlgorithm
        {
            get { return particleSplitAlgorithm; }
            set { particleSplitAlgorithm = value; }
        }

        private GrainSegmentationAlgorithm grainSegmentationAlgorithm = defaultGrainSegmentationAlgorithm;

        public GrainSegmentationAlgorithm GrainSegmentationAlgorithm
        {
            get { return grainSegmentationAlgorithm; }
            set { grainSegmentationAlgorithm = value; }
        }

        /// <summary>
        /// The same fragment factory instance is given to both the splitter factory and the
        /// particulator.
        /// </summary>
        public SampleSegmentor()
        {
            ParticleFragmentFactory particleFragmentFactory = new ParticleFragmentFactory();
            ParticleSplitterFactory particleSplitterFactory = new ParticleSplitterFactory(particleFragmentFactory);

            ParticleFactory particleFactory = new ParticleFactory();
            this.particulator = new ParticulateTileDataset(particleFragmentFactory, particleFactory, particleSplitterFactory);
        }

        /// <summary>
        /// Finds particles in the image with the current split algorithm, without progress
        /// reporting. The result is flattened to one ParticleData per fragment.
        /// </summary>
        public IEnumerable<ParticleData> FindParticlesForDrawing(
            string intputImage,
            ParticleSplitterSettings particleSplitterSettings,
            CancellationToken cancellationToken)
        {
            IParticleCollection particleCollection = FindParticlesForSingleImage(intputImage, particleSplitterSettings, ParticleSplitAlgorithm, cancellationToken);
            return BuildParticleDataFromSeparationResults(particleCollection);
        }

        public IParticleCollection FindParticles(
            string intputImage,
            ParticleSplitterSettings particleSplitterSettings,
            CancellationToken cancellationToken,
            IProgressDisplay progressDisplay = null)
        {

            return FindParticlesForSingleImage(intputImage, particleSplitterSettings, ParticleSplitAlgorithm, cancellationToken, progressDisplay);
        }

        /// <summary>
        /// Unlike the file overload, the dataset goes straight to the particulator with no
        /// single-image wrapping.
        /// </summary>
        public IParticleCollection FindParticles(
            IDataSet dataset,
            ParticleSplitterSettings particleSplitterSettings,
            CancellationToken cancellationToken,
            IProgressDisplay progressDisplay = null)
        {

            return this.particulator.FindParticles(dataset, particleSplitterSettings, ParticleSplitAlgorithm, cancellationToken, progressDisplay);
        }

        /// <summary>
        /// Segments grains in every particle of the image and reports them in batches. Each
        /// segmentation result is turned into GrainData, added to the returned collection and
        /// passed as a new list to the callback. A ConcurrentBag holds the results so additions
        /// stay consistent if the callback runs on several threads.
        /// </summary>
        public IEnumerable<GrainData> FindGrainsForDrawing(
            string intputImage,
            ParticleSplitterSettings particleSplitterSettings,
            GrainSegmentationSettings grainSegmentationSettings,
            CancellationToken cancellationToken,
            Action<List<GrainData>> acquisitionPointsFoundCallback)
        {
            IParticleCollection particleCollection = FindParticlesForSingleImage(intputImage, particleSplitterSettings, ParticleSplitAlgorithm, cancellationToken);
            ConcurrentBag<GrainData> allGrainData = new ConcurrentBag<GrainData>();
            CentroidFactory centroidFactory = new CentroidFactory(grainSegmentationSettings.AdvancedSettings);

            FindGrainsInParallel(intputImage, particleCollection, grainSegmentationSettings, cancellationToken, (GrainSegmentationResult grainSegmentationResult) =>
            {
                List<GrainData> newlyFinishedGrainData = new List<GrainData>();
                foreach (GrainRegion grain in grainSegmentationResult.Grains)
                {
                    GrainData data = CreateGrainDataFromGrainRegion(centroidFactory, grain, grainSegmentationResult);
                    allGrainData.Add(data);
                    newlyFinishedGrainData.Add(data);
                }
                acquisitionPointsFoundCallback(newlyFinishedGrainData);
            });
            return allGrainData;
        }

        /// <summary>
        /// Segments one fragment already in memory, always with HybridGrainSegmentation regardless
        /// of the GrainSegmentationAlgorithm property. Cancellation is checked before each grain
        /// and throws OperationCanceledException. Centroids are offset only by the grain bounds, so
        /// they are relative to the fragment's pixel data rather than to a tile.
        /// </summary>
        public IEnumerable<GrainData> FindGrainsForDrawingFromParticleFragment(BseFragmentData bseFragmentData, GrainSegmentationSettings grainSegmentationSettings, CancellationToken cancellationToken)
        {
            HybridGrainSegmentation grainSegmenter = new HybridGrainSegmentation(grainSegmentationSettings);
            CentroidFactory centroidFactory = new CentroidFactory(grainSegmentationSettings.AdvancedSettings);
            var grainRegions = grainSegmenter.SegmentSingleFragment(grainSegmentationSettings, bseFragmentData, cancellationToken);
            List<GrainData> grainData = new List<GrainData>();
            foreach (GrainRegion grain in grainRegions)
            {
                cancellationToken.ThrowIfCancellationRequested();
                Point grainCentroid = centroidFactory.FindInteriorCentroid_WithOffset(grain.Pixels, bseFragmentData.BseData, new Size(grain.Width, grain.Height), new Point(grain.Bounds.Left, grain.Bounds.Top), grain.ImageResolution);
                // The centroid is relative to the grain bounds. Example: bounds at (5, 7) and
                // centroid (3, 4) give (8, 11).
                grainData.Add(new GrainData(grain.Pixels, grain.Bounds, new Point(grain.Bounds.Left + grainCentroid.X, grain.Bounds.Top + grainCentroid.Y)));
            }
            return grainData;
        }

        private IParticleCollection FindParticlesForSingleImage(
            string inputImage,
            ParticleSplitterSettings particleSplitterSettings,
            ParticleSplitterAlgorithm particleSplitterAlgorithm,
            CancellationToken cancellationToken,
            IProgressDisplay progressDisplay = null)
        {

            // Wraps the file as a dataset using the BSE pixel size from the settings, so file and
            // dataset calls share the same particulator path.
            IDataSet dataset = new SingleImageDataset(inputImage, particleSplitterSettings.BsePixelSize);

            return this.particulator.FindParticles(dataset, particleSplitterSettings, particleSplitterAlgorithm, cancellationToken, progressDisplay);
        }

        /// <summary>
        /// Presents one image file as a dataset of exactly one tile covering the whole image.
        /// </summary>
        private class SingleImageDataset : IDataSet
        {
            public long Width { get; }

            public long Height { get; }

            public double MicronsPerPixel { get; }

            public ITileProvider TileProvider { get; }

            public string Name { get; set; }

            public SingleImageDataset(string imageFile, MicronsPerPixel pixelSizeInMicrons)
            {
                this.MicronsPerPixel = pixelSizeInMicrons.Value;

                // The bitmap is opened only to read its size and is disposed before the
                // constructor returns. The tile provider receives the file name, not the bitmap.
                using (Bitmap bmp = new Bitmap(imageFile))
                {
                    this.Width = bmp.Width;
                    this.Height = bmp.Height;

                    this.TileProvider = new SingleImageTileProvider(imageFile, bmp.Size, pixelSizeInMicrons);
                }

                // Name is the file name without directory or extension; a path ending in
                // sample.png gives sample.
                this.Name = Path.GetFileNameWithoutExtension(imageFile);
            }
        }

        /// <summary>
        /// A tile grid of one row and one column whose only tile starts at (0, 0) and matches the
        /// image size, so tile and image coordinates coincide.
        /// </summary>
        private class SingleImageTileProvider : ITileProvider
        {
            public int TileWidth { get; }

            public int TileHeight { get; }

            public double MicronsPerPixel { get; }

            public int Rows => 1;

            public int Columns => 1;

            public IReadOnlyCollection<ITile> Tiles { get; }

            private MapsTile onlyTile;

            public SingleImageTileProvider(string imageFile, Size imageSize, MicronsPerPixel pixelSizeInMicrons)
            {
                // The tile id set here must match the single id that GetTile(TileId) accepts.
                this.onlyTile = new MapsTile(
                    filename: imageFile,
                    tileId: new ClassifiedResult.Id.TileId(1),
                    x: 0,
                    y: 0,
                    width: imageSize.Width,
                    height: imageSize.Height,
                    micronsPerPixel: pixelSizeInMicrons.Value,
                    boundaries: new bool[] { false, false, false, false });

                this.Tiles = new List<MapsTile> { this.onlyTile };
                this.TileWidth = imageSize.Width;
                this.TileHeight = imageSize.Height;
            }

            public ClassifiedResult.Id.TileId GetNeighbour(ClassifiedResult.Id.TileId tileId, PixelEdge direction)
            {
                //Single image only has 1 tile, so no neighbours in any direction
                return ClassifiedResult.Id.TileId.NullTileId;
            }

            /// <summary>
            /// Only column 0, row 0 is in range. Any other position returns null instead of
            /// throwing.
            /// </summary>
            public ITile GetTile(int column, int row)
            {
                if (column < 0 || row < 0 || column >= Columns || row >= Rows)
                {
                    return null;
                }

                return this.onlyTile;
            }

            public ITile GetTile(ClassifiedResult.Id.TileId tileId)
            {
                if (tileId.Id != 1)
                {
                    return null;
                }

                return this.onlyTile;
            }
        }

        /// <summary>
        /// Emits one ParticleData per fragment, not per particle. A particle with three fragments
        /// yields three entries. Each entry has its own new Guid, the whole particle's bounds and
        /// size, that single fragment's data and an empty classified pixel list.
        /// </summary>
        private List<ParticleData> BuildParticleDataFromSeparationResults(IParticleCollection particleCollection)
        {
            List<ParticleData> particleData = new List<ParticleData>();
            foreach (IParticle<byte> particle in particleCollection.Particles)
            {
                foreach (IParticleFragment<byte> fragment in particle.Data)
                {
                    BseFragmentData bseDataWithPorosity = new BseFragmentData(
                        fragment.BsePixels,
                        particle.Bounds(),
                        fragment.Perimeter,
                        fragment.PixelCountIncludingInternalPorosity);

                    particleData.Add(new ParticleData(
                        System.Guid.NewGuid(),
                        ParticleStatus.None,
                        particle.Bounds().Size,
                        new List<BseFragmentData> { bseDataWithPorosity },
                        /*Empty classified pixels*/ new List<ClassifiedPixelData>()));
                }
            }
            return particleData;
        }

        private void FindGrainsInParallel(
            string intputImage,
            IParticleCollection particleCollection,
            GrainSegmentationSettings grainSegmentationSettings,
            CancellationToken cancellationToken,
            Action<GrainSegmentationResult> HandleGrainRegionsFound)
        {
            // The image is opened once for all particles and disposed after the loop. The same
            // callback is handed to the segmenter for every particle's fragments.
            using (Bitmap bse = new Bitmap(intputImage))
            {
                // One segmenter, built from the currently selected algorithm, is reused for every
                // particle.
                ParticleGrainSegmentationParallel parallelGrainSegmenter = new ParticleGrainSegmentationParallel(
                    CreateGrainSegmentationHelperBasedOnChoice(grainSegmentationSettings),
                    grainSegmentationSettings);
                foreach (IParticle<byte> particle in particleCollection.Particles) // This loop should be fast. Everything heavy is already in the Parallel below
                {
                    parallelGrainSegmenter.SegmentParticlesInParallel(bse, particle.Data, cancellationToken, HandleGrainRegionsFound);
                }
            }
        }

        /// <summary>
        /// Maps the algorithm property to a helper. A value without a case throws
        /// NotImplementedException, so each new enum value needs a case here.
        /// </summary>
        private IGrainSegmentationHelper CreateGrainSegmentationHelperBasedOnChoice(GrainSegmentationSettings grainSegmentationSettings)
        {
            switch (GrainSegmentationAlgorithm)
            {
                case GrainSegmentationAlgorithm.ClassicKMeans:
                    return new GrainSegmentationHelper();

                case GrainSegmentationAlgorithm.HybridKMeans:
                    return new HybridGrainSegmentation(grainSegmentationSettings);

                case GrainSegmentationAlgorithm.DBScan:
                    return new DbScanGrainSegmentation(grainSegmentationSettings);

                default:
                    throw new NotImplementedException("Missing implementation of grain segmentation algorithm " + GrainSegmentationAlgorithm.ToString() + " in SampleSegmentor");
            }
        }

        /// <summary>
        /// Shifts a grain from particle-local to tile coordinates. Example: particle at (100, 200)
        /// in the tile, grain bounds at (5, 7) sized 10 by 12, centroid (3, 4) relative to the
        /// bounds. The centroid becomes (108, 211) and the bounds become (105, 207, 10, 12). The
        /// pixel array is passed on unshifted.
        /// </summary>
        private GrainData CreateGrainDataFromGrainRegion(CentroidFactory centroidFactory, GrainRegion grain, GrainSegmentationResult grainSegmentationResult)
        {
            Point grainCentroid = centroidFactory.FindInteriorCentroid_WithOffset(grain.Pixels, grainSegmentationResult.ParticleMask.BsePixels, new Size(grain.Width, grain.Height), new Point(grain.Bounds.Left, grain.Bounds.Top), grain.ImageResolution);
            Point absolutCentroid = new Point(grainSegmentationResult.ParticleLocationInTile.X + grain.Bounds.Left + grainCentroid.X, grainSegmentationResult.ParticleLocationInTile.Y + grain.Bounds.Top + grainCentroid.Y);
            Rectangle offsetBounds = new Rectangle(grain.Bounds.Left + grainSegmentationResult.ParticleLocationInTile.X, grain.Bounds.Top + grainSegmentationResult.ParticleLocationInTile.Y, grain.Bounds.Width, grain.Bounds.Height);
            GrainData data = new GrainData(grain.Pixels, offsetBounds, absolutCentroid);
            return data;
        }
    }
}
