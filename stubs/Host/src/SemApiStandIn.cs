// Stand-in for what the Maps host's SEM plug-in (not in this tree) puts behind SemApi.Current: the
// microscope state, tile-set acquisition settings, and the common actions of auto functions (stage
// drives on the stand-in SEM, reduced-area scans written as 8-bit greyscale TIFF files).
using System;
using System.Collections.Generic;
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

        public SemApiStandIn(SemMicroscope microscope)
        {
            this.microscope = microscope;
        }

        public double BeamVoltageInV { get; set; } = 20000;

        /// <summary>Dwell time of every tile set's SEM scan.</summary>
        public double DwellTimeInMicroSeconds { get; set; } = 3;

        /// <summary>Grey level (0..255) the stand-in detector sees at a stage position.</summary>
        public Func<Position, byte> Brightness { get; set; } = position => 128;

        public List<string> Images { get; } = new List<string>();

        public double GetCurrentElectronBeamVoltageInV() => BeamVoltageInV;

        public string GetMicroscopeModel() => microscope.MicroscopeModel;

        public double GetDwellTimeInMicroSeconds(Guid tileSetId) => DwellTimeInMicroSeconds;

        public (object, ISemApiAcquisitionParameters) GetCopyOfTemplateAcquisitionParameters(ITileSetTemplate template) => (null, null);

        public ISemApiAcquisitionParameters GetAcquisitionParameters(Guid tileSetId) => null;

        public ISemApiAcquisitionParameters GetTemplateAcquisitionParameters(ITileSetTemplate template) => null;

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
    }
}
