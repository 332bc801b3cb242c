// Stand-in for the native BraroTec EDS analysis engine (see EdsEngine.cs): colouring configurations,
// parameter factories and the gross-count and quant engines with their images.
using System;
using System.Collections.Generic;
using System.Linq;
using BraroTec.Microanalysis.gen;

namespace BraroTecEdsEngine
{
    internal class ElementColoringConfig : IElementColoringConfig
    {
        public uint AtomicNumber { get; set; }

        public EdsLineFamily LineFamily { get; set; }

        public MaColor Color { get; set; }

        public bool Blended { get; set; }
    }

    internal class ColoringConfig : IGrossCountColoringConfig, IQuantColoringConfig
    {
        public IElementColoringConfig[] Elements { get; set; } = new IElementColoringConfig[0];
    }

    internal class EngineConfig : IGrossCountEngineConfig, IQuantEngineConfig
    {
        public IGrossCountColoringConfig ColoringConfig { get; set; }

        IQuantColoringConfig IQuantEngineConfig.ColoringConfig { get; set; }

        public ElementShareType ElementShareType { get; set; }
    }

    internal class BoundParameters : IGrossCountEngineBoundParameters, IQuantEngineBoundParameters
    {
        public BoundParameters(MaResolution resolution, int binning)
        {
            Resolution = resolution;
            Binning = Math.Max(1, binning);
        }

        public MaResolution Resolution { get; }

        public int Binning { get; }
    }

    internal class SegmentationConfig : IRegularSegmentationConfig, IHfsSegmentationConfig, ISlicoSegmentationConfig, ISegmentationConfig
    {
    }

    internal class RegularSegmentationConfig : SegmentationConfig
    {
    }

    internal class HfsSegmentationConfig : SegmentationConfig
    {
    }

    internal class GrossCountParametersFactory : IGrossCountEngineParametersFactory
    {
        public IGrossCountEngineBoundParameters CreateEngineParameters(MaResolution Resolution, byte Binning) => new BoundParameters(Resolution, Binning);

        public IGrossCountColoringConfig CreateColoringConfig() => new ColoringConfig();

        public IGrossCountRendererConfig CreateRendererConfig() => throw EdsEngine.NotUsed();

        public IGrossCountEngineConfig CreateEngineConfig() => new EngineConfig();
    }

    internal class QuantParametersFactory : IQuantEngineParametersFactory
    {
        public IQuantRendererParameters CreateRendererParameters() => throw EdsEngine.NotUsed();

        public IQuantEngineBoundParameters CreateEngineParameters(MaResolution Resolution) => new BoundParameters(Resolution, 1);

        public IQuantColoringConfig CreateColoringConfig() => new ColoringConfig();

        public IQuantColoringAnalysisConfig CreateColoringAnalysisConfig() => throw EdsEngine.NotUsed();

        public IQuantRendererConfig CreateRendererConfig(ISegmentation inSegmentation) => throw EdsEngine.NotUsed();

        public IQuantEngineConfig CreateEngineConfig(ISegmentation inSegmentation) => new EngineConfig();

        public IQuantEngineConfig CreateEngineRegularConfig() => new EngineConfig();

        public IQuantEngineConfig CreateEngineHfsConfig() => new EngineConfig();
    }

    internal class SegmentationParametersFactory : ISegmentationParametersFactory
    {
        public IRegularSegmentationConfig CreateRegularConfig() => new RegularSegmentationConfig();

        public ISlicoSegmentationConfig CreateSlicoConfig() => throw EdsEngine.NotUsed();

        public IHfsSegmentationConfig CreateHfsConfig() => new HfsSegmentationConfig();
    }

    internal class GrossCountEngineFactory : IGrossCountEngineFactory
    {
        public IGrossCountEngine CreateFromDataFile(string EngineName, IGrossCountEngineConfig Config, IGrossCountEngineBoundParameters Parameters, string DataFilePath, MaPromise Promise)
        {
            var engine = new Engine(DataFile.Read(DataFilePath), (BoundParameters)Parameters, null) { Coloring = Config.ColoringConfig };
            Promise.Fulfil();
            return engine;
        }
    }

    internal class QuantEngineFactory : IQuantEngineFactory
    {
        public IQuantEngine CreateHfsFromDataFile(string EngineName, IHfsSegmentationConfig SegmentationConfig, byte[] SegmentationImage, IQuantEngineConfig Config, IQuantEngineBoundParameters Parameters, IQuantMetadata Metadata, string DataFilePath, MaPromise Promise)
            => Create(SegmentationConfig, Config, Parameters, DataFilePath, Promise);

        public IQuantEngine CreateRegularFromDataFile(string EngineName, IRegularSegmentationConfig SegmentationConfig, IQuantEngineConfig Config, IQuantEngineBoundParameters Parameters, IQuantMetadata Metadata, string DataFilePath, MaPromise Promise)
            => Create(SegmentationConfig, Config, Parameters, DataFilePath, Promise);

        private static IQuantEngine Create(object segmentation, IQuantEngineConfig config, IQuantEngineBoundParameters parameters, string dataFilePath, MaPromise promise)
        {
            var engine = new Engine(DataFile.Read(dataFilePath), (BoundParameters)parameters, (ISegmentationConfig)segmentation)
            {
                Coloring = (ColoringConfig)config.ColoringConfig,
                ShareType = config.ElementShareType,
            };
            promise.Fulfil();
            return engine;
        }
    }

    /// <summary>
    /// One engine over a tile's counts: Render makes one map per coloured element, gross counts (count sums
    /// per binned pixel) or quant shares (the element's share of the pixel's counts, weighted by atomic number
    /// for weight percent).
    /// </summary>
    internal class Engine : IGrossCountEngine, IQuantEngine, IGrossCountEngineImages, IQuantEngineImages
    {
        private readonly List<Count> counts;
        private readonly BoundParameters parameters;
        private readonly Dictionary<uint, double[]> maps = new Dictionary<uint, double[]>();

        public Engine(List<Count> counts, BoundParameters parameters, ISegmentationConfig segmentation)
        {
            this.counts = counts;
            this.parameters = parameters;
            SegmentationConfig = segmentation;
        }

        public object Coloring { get; set; }

        public ElementShareType ShareType { get; set; }

        public ISegmentationConfig SegmentationConfig { get; }

        private bool IsQuant => SegmentationConfig != null;

        private int Width => parameters.Resolution.Width / parameters.Binning;

        private int Height => parameters.Resolution.Height / parameters.Binning;

        private IElementColoringConfig[] Elements => ((ColoringConfig)Coloring).Elements;

        public void Render()
        {
            maps.Clear();
            var sums = new double[Width * Height];
            foreach (var count in counts)
            {
                int index = Index(count);
                if (index >= 0)
                {
                    sums[index] += Weight(count.AtomicNumber);
                }
            }
            foreach (var element in Elements)
            {
                var map = new double[Width * Height];
                foreach (var count in counts.Where(c => c.AtomicNumber == element.AtomicNumber))
                {
                    int index = Index(count);
                    if (index >= 0)
                    {
                        map[index] += Weight(count.AtomicNumber);
                    }
                }
                if (IsQuant)
                {
                    for (int i = 0; i < map.Length; i++)
                    {
                        map[i] = sums[i] > 0 ? 100 * map[i] / sums[i] : 0;
                    }
                }
                maps[element.AtomicNumber] = map;
            }
        }

        private int Index(Count count)
        {
            int x = count.X / parameters.Binning;
            int y = count.Y / parameters.Binning;
            return x < Width && y < Height ? y * Width + x : -1;
        }

        private double Weight(byte atomicNumber) => IsQuant && ShareType == ElementShareType.WeightPercentage ? atomicNumber : 1;

        public IEdsColoringEngineImages AcquireImages() => this;

        IGrossCountColoringConfig IGrossCountEngineImages.ColoringConfig => (IGrossCountColoringConfig)Coloring;

        IQuantColoringConfig IQuantEngineImages.ColoringConfig => (IQuantColoringConfig)Coloring;

        public IMaImage GetElementImage(uint AtomicNumber, EdsLineFamily LineFamily, out IGrossCountElementImageMetadata Metadata)
        {
            var image = new Image(maps[AtomicNumber], Width, Height, ColorOf(AtomicNumber));
            Metadata = new ImageMetadata { MaxValue = (uint)image.Max };
            return image;
        }

        public IMaImage GetElementImage(uint AtomicNumber, out IQuantElementImageMetadata Metadata)
        {
            var image = new Image(maps[AtomicNumber], Width, Height, ColorOf(AtomicNumber));
            Metadata = new ImageMetadata { Intensity = image.Max, NormalizationFactor = image.Max };
            return image;
        }

        private MaColor ColorOf(uint atomicNumber) => Elements.First(e => e.AtomicNumber == atomicNumber).Color;

        public void SetColoringConfig(IGrossCountColoringConfig Configuration, MaPromise promise)
        {
            Coloring = Configuration;
            promise.Fulfil();
        }

        public void SetColoringConfig(IQuantColoringConfig Configuration, MaPromise promise)
        {
            Coloring = Configuration;
            promise.Fulfil();
        }

        public void SetElementShareType(ElementShareType Value) => ShareType = Value;

        IGrossCountColoringConfig IGrossCountEngine.GetColoringConfig() => (IGrossCountColoringConfig)Coloring;

        IQuantColoringConfig IQuantEngine.GetColoringConfig() => (IQuantColoringConfig)Coloring;

        public void ProcessEdsData(AcquisitionState State, ushort[] EdsData) => throw EdsEngine.NotUsed();

        public void FlushEdsData(MaPromise promise) => throw EdsEngine.NotUsed();

        public void DumpInternalState(string TargetDir) => throw EdsEngine.NotUsed();

        public IEdsColoringEngineImages AcquireCompositeImage() => throw EdsEngine.NotUsed();

        public void ProcessEdsRectangleData(MaRectangle Area, uint[] CountsPerPoint, ushort[] Energies, MaPromise promise) => throw EdsEngine.NotUsed();

        public IGrossCountRendererConfig GetRendererConfig() => throw EdsEngine.NotUsed();

        public void SetRendererConfig(IGrossCountRendererConfig Configuration) => throw EdsEngine.NotUsed();

        public IQuantColoringAnalysisConfig GetColoringAnalysisConfig() => throw EdsEngine.NotUsed();

        public void SetColoringAnalysisConfig(IQuantColoringAnalysisConfig Configuration, MaPromise promise) => throw EdsEngine.NotUsed();

        IQuantRendererConfig IQuantEngine.GetRendererConfig() => throw EdsEngine.NotUsed();

        public void SetRendererConfig(IQuantRendererConfig Configuration) => throw EdsEngine.NotUsed();

        public CompositionItem[] GetCompositionAt(ushort X, ushort Y) => throw EdsEngine.NotUsed();
    }

    internal class ImageMetadata : IGrossCountElementImageMetadata, IQuantElementImageMetadata
    {
        public uint MaxValue { get; set; }

        public double Intensity { get; set; }

        public double NormalizationFactor { get; set; }
    }

    /// <summary>A 24-bit RGB map image (bytes B, G, R per pixel) in the element's colour, its brightness the map scaled to its maximum.</summary>
    internal class Image : IMaImage
    {
        private readonly byte[] data;

        public Image(double[] map, int width, int height, MaColor color)
        {
            Max = map.Length == 0 ? 0 : map.Max();
            data = map.SelectMany(v => new[] { color.B, color.G, color.R }.Select(c => Max > 0 ? (byte)Math.Round(c * v / Max) : (byte)0)).ToArray();
            Resolution = new MaResolution { Width = (ushort)width, Height = (ushort)height };
        }

        public double Max { get; }

        public MaPixelFormat PixelFormat => MaPixelFormat.MaPixelFormatBgr24;

        public MaResolution Resolution { get; }

        public byte[] GetDataCopy() => (byte[])data.Clone();

        public uint CopyDataTo(byte[] inOutBuffer)
        {
            Array.Copy(data, inOutBuffer, Math.Min(data.Length, inOutBuffer.Length));
            return (uint)Math.Min(data.Length, inOutBuffer.Length);
        }

        public void CopyDataFrom(byte[] inData) => throw EdsEngine.NotUsed();
    }
}
