// Stand-in for the PhenomWorld.Net.Edx SDK: spectra, EDS maps acquired on the instrument, their
// quantification into element images, and the project files (.elid) that hold them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace PhenomWorld.Net.Edx
{
    public enum EdxTimeType { LiveTime, RealTime }



    /// <summary>Characteristic line energies (K-alpha, L-alpha above 12 keV) by Moseley's law.</summary>
    public static class ElementLines
    {
        public static double EnergyKeV(Element element)
        {
            int z = (int)element;
            double k = 10.2e-3 * (z - 1) * (z - 1);
            return k < 12 ? k : 1.5e-3 * (z - 7.4) * (z - 7.4);
        }
    }

    /// <summary>Counts in 20 eV channels from 0 to 20.48 keV.</summary>
    public class Spectrum
    {
        public const int ChannelCount = 1024;
        public const double ChannelWidthKeV = 0.02;

        public double[] Counts { get; } = new double[ChannelCount];

        public static int ChannelOf(double energyKeV) => (int)Math.Round(energyKeV / ChannelWidthKeV);

        public void Add(Spectrum other)
        {
            for (int c = 0; c < ChannelCount; c++)
                Counts[c] += other.Counts[c];
        }

        /// <summary>Net counts of an element's line: its peak window less the background beside it.</summary>
        public double NetCounts(Element element)
        {
            int channel = ChannelOf(ElementLines.EnergyKeV(element));
            double peak = 0, background = 0;
            for (int d = -2; d <= 2; d++)
            {
                peak += At(channel + d);
                background += (At(channel + d - 8) + At(channel + d + 8)) / 2;
            }
            return Math.Max(0, peak - background);
        }

        private double At(int channel) => channel >= 0 && channel < ChannelCount ? Counts[channel] : 0;
    }

    /// <summary>One spectrum per map pixel.</summary>
    public class SpectrumGrid
    {
        public SpectrumGrid(int width, int height)
        {
            Width = width;
            Height = height;
            Spectra = new Spectrum[width * height];
        }

        public int Width { get; }
        public int Height { get; }
        public Spectrum[] Spectra { get; }
    }

    public class EdsMapData
    {
        public SpectrumGrid GridSpectrum { get; set; }
        public Spectrum SumSpectrum { get; set; }
        public RectangleD Region { get; set; }
        public int UniqueId { get; set; }
    }

    public abstract class Analysis
    {
        public int AnalysisOrderNr { get; set; }
        public Spectrum Spectrum { get; set; }
    }

    public class MapAnalysis : Analysis
    {
        public SpectrumGrid Spectra { get; set; }
        public RectangleD Area { get; set; }
    }

    /// <summary>An image and the analyses made on it.</summary>
    public class EdxImage
    {
        public EdxImage(PhenomImage image, string name)
        {
            Image = image;
            Name = name;
        }

        public PhenomImage Image { get; }
        public string Name { get; }
        public List<Analysis> Analyses { get; } = new List<Analysis>();

        public void Add(EdsMapData map)
        {
            Analyses.Add(new MapAnalysis { Spectra = map.GridSpectrum, Spectrum = map.SumSpectrum, Area = map.Region, AnalysisOrderNr = map.UniqueId });
        }
    }

    public class EdxProject
    {
        public List<EdxImage> Images { get; } = new List<EdxImage>();

        public void AddImage(EdxImage image) => Images.Add(image);
    }

    /// <summary>A float image, held pinned so that <see cref="Ptr"/> stays valid while the owner lives.</summary>
    public class FloatImage
    {
        private readonly GCHandle handle;

        internal FloatImage(int width, int height, float[] pixels)
        {
            Width = width;
            Height = height;
            Pixels = pixels;
            handle = GCHandle.Alloc(pixels, GCHandleType.Pinned);
        }

        internal void Free()
        {
            if (handle.IsAllocated)
                handle.Free();
        }

        public int Width { get; }
        public int Height { get; }
        public float[] Pixels { get; }
        public IntPtr Ptr => handle.AddrOfPinnedObject();
    }

    /// <summary>Quantifies a map: per pixel, each element's share of the net line counts of the elements asked for.</summary>
    public class QuantMap : IDisposable
    {
        private readonly SpectrumGrid grid;
        private readonly Dictionary<Element, FloatImage> images = new Dictionary<Element, FloatImage>();

        public QuantMap(SpectrumGrid grid)
        {
            this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        }

        public void Quantify(IList<Element> elements)
        {
            var maps = elements.ToDictionary(e => e, e => new float[grid.Width * grid.Height]);
            for (int p = 0; p < grid.Spectra.Length; p++)
            {
                var net = elements.Select(e => grid.Spectra[p]?.NetCounts(e) ?? 0).ToArray();
                double total = net.Sum();
                for (int e = 0; e < elements.Count; e++)
                    maps[elements[e]][p] = total > 0 ? (float)(net[e] / total) : 0f;
            }
            foreach (var pair in maps)
                images[pair.Key] = new FloatImage(grid.Width, grid.Height, pair.Value);
        }

        public FloatImage ForElement(Element element) =>
            images.TryGetValue(element, out var image) ? image : throw new ArgumentException($"{element} was not quantified.");

        public void Dispose()
        {
            foreach (var image in images.Values)
                image.Free();
            images.Clear();
        }
    }

    /// <summary>Runs EDS map jobs on the instrument, one at a time.</summary>
    public class EdsJobAnalyzer : IDisposable
    {
        private readonly Phenom phenom;
        private Task current = Task.CompletedTask;
        private CancellationTokenSource cancel = new CancellationTokenSource();
        private int nextId = 1;

        public EdsJobAnalyzer(IPhenom phenom)
        {
            this.phenom = phenom as Phenom ?? throw new ArgumentException("Not a Phenom connection.", nameof(phenom));
        }

        /// <summary>Starts a map of the region with mapSize pixels across and the dwell time per pixel in seconds.</summary>
        public EdsMapData AddMap(RectangleD region, int mapSize, double dwellTimeSeconds)
        {
            if (mapSize <= 0)
                throw new ArgumentException("Map size must be positive.", nameof(mapSize));
            var instrument = phenom.Instrument;
            if (instrument.OperationalMode != OperationalMode.Sem)
                throw new PhenomException("Instrument is not in SEM mode.");
            int height = Math.Max(1, (int)Math.Round(mapSize * region.Height / region.Width));
            var data = new EdsMapData { Region = region, UniqueId = nextId++, GridSpectrum = new SpectrumGrid(mapSize, height), SumSpectrum = new Spectrum() };
            var token = cancel.Token;
            current = Task.Run(() =>
            {
                for (int j = 0; j < height && !token.IsCancellationRequested; j++)
                    for (int i = 0; i < mapSize; i++)
                    {
                        double rx = region.Left + (i + 0.5) * region.Width / mapSize, ry = region.Top + (j + 0.5) * region.Height / height;
                        var spectrum = instrument.PointSpectrum(instrument.StageX + rx * instrument.Hfw, instrument.StageY - ry * instrument.Hfw, dwellTimeSeconds);
                        data.GridSpectrum.Spectra[j * mapSize + i] = spectrum;
                        data.SumSpectrum.Add(spectrum);
                    }
            });
            return data;
        }

        public void Wait() => current.Wait();

        public void AbortCurrentJob()
        {
            cancel.Cancel();
            cancel = new CancellationTokenSource();
        }

        public void Dispose() => AbortCurrentJob();
    }

    /// <summary>Reads and writes EDS projects (.elid).</summary>
    public static class ElidIO
    {
        public static void SaveElid(EdxProject project, string path)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write("ELID1");
                writer.Write(project.Images.Count);
                foreach (var image in project.Images)
                {
                    writer.Write(image.Name ?? string.Empty);
                    PhenomImageIO.Write(writer, image.Image);
                    var maps = image.Analyses.OfType<MapAnalysis>().ToList();
                    writer.Write(maps.Count);
                    foreach (var map in maps)
                    {
                        writer.Write(map.AnalysisOrderNr);
                        writer.Write(map.Area.Left); writer.Write(map.Area.Top); writer.Write(map.Area.Width); writer.Write(map.Area.Height);
                        WriteSpectrum(writer, map.Spectrum);
                        writer.Write(map.Spectra.Width); writer.Write(map.Spectra.Height);
                        foreach (var spectrum in map.Spectra.Spectra)
                            WriteSpectrum(writer, spectrum);
                    }
                }
            }
        }

        public static EdxProject LoadElid(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                if (reader.ReadString() != "ELID1")
                    throw new InvalidDataException("Not an EDS project file: " + path);
                var project = new EdxProject();
                int images = reader.ReadInt32();
                for (int n = 0; n < images; n++)
                {
                    string name = reader.ReadString();
                    var image = new EdxImage(PhenomImageIO.Read(reader), name);
                    int maps = reader.ReadInt32();
                    for (int m = 0; m < maps; m++)
                    {
                        var map = new MapAnalysis { AnalysisOrderNr = reader.ReadInt32() };
                        map.Area = new RectangleD(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                        map.Spectrum = ReadSpectrum(reader);
                        map.Spectra = new SpectrumGrid(reader.ReadInt32(), reader.ReadInt32());
                        for (int p = 0; p < map.Spectra.Spectra.Length; p++)
                            map.Spectra.Spectra[p] = ReadSpectrum(reader);
                        image.Analyses.Add(map);
                    }
                    project.AddImage(image);
                }
                return project;
            }
        }

        private static void WriteSpectrum(BinaryWriter writer, Spectrum spectrum)
        {
            foreach (var count in (spectrum ?? new Spectrum()).Counts)
                writer.Write((float)count);
        }

        private static Spectrum ReadSpectrum(BinaryReader reader)
        {
            var spectrum = new Spectrum();
            for (int c = 0; c < Spectrum.ChannelCount; c++)
                spectrum.Counts[c] = reader.ReadSingle();
            return spectrum;
        }
    }
}
