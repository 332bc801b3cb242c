// Stand-in for the native BraroTec EDS analysis engine (see EdsEngine.cs): reading a tile's data file
// and metadata, the periodic table and the spectrum reader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BraroTec.Microanalysis.gen;

namespace BraroTecEdsEngine
{
    internal struct Count
    {
        public ushort X;
        public ushort Y;
        public byte AtomicNumber;
    }

    internal static class DataFile
    {
        public static List<Count> Read(string path)
        {
            var bytes = File.ReadAllBytes(path);
            var counts = new List<Count>(bytes.Length / 5);
            for (int i = 0; i + 5 <= bytes.Length; i += 5)
            {
                counts.Add(new Count { X = BitConverter.ToUInt16(bytes, i), Y = BitConverter.ToUInt16(bytes, i + 2), AtomicNumber = bytes[i + 4] });
            }
            return counts;
        }
    }

    internal class LoaderFactory : ILoaderFactory
    {
        public EdsExdirLoader CreateEdsExdirLoader(string inPath) => new Loader(inPath);
    }

    internal class Loader : EdsExdirLoader
    {
        private readonly string folder;

        public Loader(string folder)
        {
            this.folder = folder;
        }

        public IEdsDescriptor LoadDescriptor()
        {
            var values = File.ReadAllLines(Path.Combine(folder, "metadata.txt"))
                .Select(l => l.Split('='))
                .Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => double.Parse(p[1], CultureInfo.InvariantCulture));
            return new Descriptor(new Metadata(values["BeamEnergy"], values["OverVoltage"]));
        }
    }

    internal class Descriptor : IEdsDescriptor
    {
        public Descriptor(IQuantMetadata metadata)
        {
            Metadata = metadata;
        }

        public IQuantMetadata Metadata { get; }
    }

    internal class Metadata : IQuantMetadata, ISceneMetadata, IAnalysisMetadata
    {
        public Metadata(double beamEnergy, double overVoltage)
        {
            BeamEnergy = beamEnergy;
            OverVoltage = overVoltage;
        }

        public ISceneMetadata Scene => this;

        public IAnalysisMetadata Analysis => this;

        public double BeamEnergy { get; }

        public double OverVoltage { get; }
    }

    internal class PeriodicTableFactory : IPeriodicTableFactory
    {
        public IPeriodicTable Create(byte LastElement, uint LowEnergy, uint HighEnergy, uint BeamVoltage, double OverVoltage)
            => new PeriodicTable(LastElement, BeamVoltage, OverVoltage);
    }

    /// <summary>
    /// Element lines by Moseley's law (K: 10.2 eV (Z-1)^2, L: 1.9 eV (Z-7.4)^2, M: 0.53 eV (Z-20)^2); a line is
    /// basic when it exists, the default is the most energetic basic line the beam excites with the overvoltage.
    /// </summary>
    internal class PeriodicTable : IPeriodicTable
    {
        private readonly byte last;
        private readonly double beamKeV;
        private readonly double overVoltage;

        public PeriodicTable(byte last, double beamKeV, double overVoltage)
        {
            this.last = last;
            this.beamKeV = beamKeV;
            this.overVoltage = overVoltage;
        }

        public IPeriodicTableElement GetElement(byte AtomicNumber)
        {
            var lines = new List<Line>();
            if (AtomicNumber >= 3) lines.Add(new Line("Ka", 0.0102 * Math.Pow(AtomicNumber - 1, 2)));
            if (AtomicNumber >= 10) lines.Add(new Line("La", 0.0019 * Math.Pow(AtomicNumber - 7.4, 2)));
            if (AtomicNumber >= 30) lines.Add(new Line("Ma", 0.00053 * Math.Pow(AtomicNumber - 20, 2)));
            var excited = lines.Where(l => l.Energy * overVoltage <= beamKeV).OrderByDescending(l => l.Energy).FirstOrDefault();
            if (excited != null)
            {
                excited.IsDefault = true;
            }
            var name = ((Maps.Plugins.Interfaces.Element)AtomicNumber).ToString();
            return new TableElement(name, name, lines.ToArray());
        }

        public IPeriodicTableElement[] GetElements(byte From, byte To) => Enumerable.Range(From, To - From + 1).Select(z => GetElement((byte)z)).ToArray();

        public IPeriodicTableElement[] GetAllElements() => GetElements(1, last);

        public byte LastElement() => last;
    }

    internal class TableElement : IPeriodicTableElement
    {
        public TableElement(string name, string symbol, IPeriodicTableLine[] lines)
        {
            Name = name;
            Symbol = symbol;
            Lines = lines;
        }

        public string Name { get; }

        public string Symbol { get; }

        public IPeriodicTableLine[] Lines { get; }
    }

    internal class Line : IPeriodicTableLine
    {
        public Line(string name, double energy)
        {
            Name = name;
            Energy = energy;
        }

        public string Name { get; }

        public bool IsDefault { get; set; }

        public bool IsBasic => true;

        public double Energy { get; }
    }

    internal class SpectrumReaderFactory : IEdsSpectrumReaderFactory
    {
        public EdsSpectrumReader CreateSpectrumReader(string inFilePath, ushort inNumberOfBins, ushort inBinSize) => new SpectrumReader(inFilePath);
    }

    internal class SpectrumReader : EdsSpectrumReader, IEdsSpectrumInfo
    {
        public SpectrumReader(string path)
        {
            TotalCounts = (ulong)DataFile.Read(path).Count;
        }

        public IEdsSpectrumInfo Info => this;

        public ulong TotalCounts { get; }

        public uint[] CalculateRectangleSpectrum(MaRectangleR inArea, double inCapRatio) => throw EdsEngine.NotUsed();

        public uint[] CalculateLineSpectrum(MaLineR inLine, double Width, uint segments, double capRatio) => throw EdsEngine.NotUsed();

        public uint[] CalculatePolygonSpectrum(MaPointR[] inArea, double inCapRatio) => throw EdsEngine.NotUsed();

        public void Finalize()
        {
        }
    }
}
