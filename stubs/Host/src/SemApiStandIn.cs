// Stand-in for what the Maps host's SEM plug-in (not in this tree) puts behind SemApi.Current: the
// microscope state, tile-set acquisition settings (the acquisition parameters of each tile set and
// template), and the common actions of auto functions (stage drives on the stand-in SEM, reduced-area
// scans written as 8-bit greyscale TIFF files).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.DataServices;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Host
{
    public class SemApiStandIn : ISemState, ISemTileSetInfo, ICommonActions
    {
        private readonly SemMicroscope microscope;
        private readonly ConcurrentDictionary<Guid, AcquisitionParameters> tileSetParameters = new ConcurrentDictionary<Guid, AcquisitionParameters>();

        public SemApiStandIn(SemMicroscope microscope)
        {
            this.microscope = microscope;
        }

        public double BeamVoltageInV { get; set; } = 20000;

        /// <summary>Dwell time of every tile set's SEM scan.</summary>
        public double DwellTimeInMicroSeconds { get; set; } = 3;

        /// <summary>Scan resolution (one the SEM offers) a tile set or template starts with.</summary>
        public ScanResolution ScanResolution { get; set; } = new ScanResolution(1536, 1024);

        /// <summary>Grey level (0..255) the stand-in detector sees at a stage position.</summary>
        public Func<Position, byte> Brightness { get; set; } = position => 128;

        public List<string> Images { get; } = new List<string>();

        public double GetCurrentElectronBeamVoltageInV() => BeamVoltageInV;

        public string GetMicroscopeModel() => microscope.MicroscopeModel;

        public double GetDwellTimeInMicroSeconds(Guid tileSetId) => DwellTimeInMicroSeconds;

        /// <summary>The copy is both the parameters object a template takes and its acquisition parameters.</summary>
        public (object, ISemApiAcquisitionParameters) GetCopyOfTemplateAcquisitionParameters(ITileSetTemplate template)
        {
            var copy = ((AcquisitionParameters)GetTemplateAcquisitionParameters(template)).Copy();
            return (copy, copy);
        }

        public ISemApiAcquisitionParameters GetAcquisitionParameters(Guid tileSetId) => tileSetParameters.GetOrAdd(tileSetId, id => NewParameters());

        /// <summary>A SEM template's parameters object is its acquisition parameters.</summary>
        public ISemApiAcquisitionParameters GetTemplateAcquisitionParameters(ITileSetTemplate template)
        {
            if (!(template.PluginParametersObject is AcquisitionParameters parameters))
            {
                template.PluginParametersObject = parameters = NewParameters();
            }
            return parameters;
        }

        private AcquisitionParameters NewParameters() =>
            new AcquisitionParameters { DwellTimeInSeconds = DwellTimeInMicroSeconds * 1e-6, NumberOfFrames = 1, ScanResolution = ScanResolution };

        public ISemTileLayerLimits GetTileLayerLimits(Guid tileSetId) => null;

        public void DriveStage(Position position) => microscope.MoveTo(this, position);

        public string AcquireReduceAreaImage(System.Windows.Point center, Size scanResolution, Size pixels, TimeSpan dwellTime)
        {
            var grey = Brightness(microscope.CurrentStagePosition);
            var path = Path.Combine(Path.GetTempPath(), "sem-reduced-area-" + Guid.NewGuid() + ".tif");
            WriteGreyTiff(path, pixels.Width, pixels.Height, grey);
            Images.Add(path);
            return path;
        }

        /// <summary>An uncompressed 8-bit greyscale TIFF of one grey level, in one strip.</summary>
        public static void WriteGreyTiff(string path, int width, int height, byte grey)
        {
            var tags = new (ushort Tag, ushort Type, uint Value)[]
            {
                (256, 3, (uint)width), (257, 3, (uint)height), (258, 3, 8), (259, 3, 1), (262, 3, 1),
                (273, 4, 8 + 2 + 9 * 12 + 4), (277, 3, 1), (278, 3, (uint)height), (279, 4, (uint)(width * height))
            };
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                writer.Write(8u);
                writer.Write((ushort)tags.Length);
                foreach (var (tag, type, value) in tags)
                {
                    writer.Write(tag);
                    writer.Write(type);
                    writer.Write(1u);
                    if (type == 3)
                    {
                        writer.Write((ushort)value);
                        writer.Write((ushort)0);
                    }
                    else
                    {
                        writer.Write(value);
                    }
                }
                writer.Write(0u);
                for (var i = 0; i < width * height; i++)
                {
                    writer.Write(grey);
                }
            }
        }

        /// <summary>Dwell, frames and scan resolution of a tile set or template; kept for it, so disposing releases nothing.</summary>
        private class AcquisitionParameters : ISemApiAcquisitionParameters
        {
            private uint numberOfFrames;
            private double dwellTimeInSeconds;
            private ScanResolution scanResolution;

            public event PropertyChangedEventHandler PropertyChanged;

            public uint NumberOfFrames
            {
                get => numberOfFrames;
                set => Set(ref numberOfFrames, value, nameof(NumberOfFrames));
            }

            public double DwellTimeInSeconds
            {
                get => dwellTimeInSeconds;
                set => Set(ref dwellTimeInSeconds, value, nameof(DwellTimeInSeconds));
            }

            public ScanResolution ScanResolution
            {
                get => scanResolution;
                set => Set(ref scanResolution, value, nameof(ScanResolution));
            }

            public AcquisitionParameters Copy() =>
                new AcquisitionParameters { numberOfFrames = numberOfFrames, dwellTimeInSeconds = dwellTimeInSeconds, scanResolution = scanResolution };

            public void Dispose()
            {
            }

            private void Set<T>(ref T field, T value, string name)
            {
                if (!Equals(field, value))
                {
                    field = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
