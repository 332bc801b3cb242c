// Stand-in for the Velox program's COM automation server (ExternalControlLib.ExternalControl), which
// runs STEM and EDS acquisitions for an outside controller. It acquires from the settings it is
// given: the scan set up in the program (static properties below), the quantification modes asked
// for and the experiment path and name. The result files are what the Velox manager reads back: per
// channel a 16-bit TIFF and an XML file of its metadata named <experimentName>_<channel>, written
// on a worker thread that reports progress and then raises AcquisitionStopped (or AcquisitionError).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using BitMiracle.LibTiff.Classic;

namespace ExternalControlLib
{
    public class ExternalControl : IExternalControl
    {
        /// <summary>Whether the Velox program is running; when not, creating a control fails as COM activation does.</summary>
        public static bool ProgramRunning { get; set; } = true;

        /// <summary>Whether an EDS detector is selected in the program.</summary>
        public static bool DetectorSelected { get; set; } = true;

        public static uint ScanWidth { get; set; } = 32;

        public static uint ScanHeight { get; set; } = 32;

        /// <summary>Dwell time per pixel and frame, in seconds.</summary>
        public static double DwellTime { get; set; } = 2e-6;

        public static int Frames { get; set; } = 2;

        /// <summary>Pixel size in metres.</summary>
        public static double PixelSize { get; set; } = 5e-9;

        /// <summary>Elements of the EDS setup: symbol, energy lines, colour as AARRGGBB.</summary>
        public static IList<(string Symbol, string Lines, uint Color)> Elements { get; set; } =
            new List<(string, string, uint)> { ("Si", "K", 0xFF00FF00), ("Fe", "K", 0xFFFF0000) };

        private static readonly string[] ModeNames = { "Int", "Net", "Wt", "At" };
        private const string StemDetector = "HAADF";
        private const string EdsDetector = "SuperX";

        private readonly object sync = new object();
        private CancellationTokenSource running;

        public ExternalControl()
        {
            if (!ProgramRunning)
                throw new COMException("Server execution failed", unchecked((int)0x80080005));
        }

        public event _IExternalControlEvents_AcquisitionErrorEventHandler AcquisitionError;

        public event _IExternalControlEvents_AcquisitionStoppedEventHandler AcquisitionStopped;

        public event _IExternalControlEvents_UpdateProgressEventHandler UpdateProgress;

        public ControlState ControlState()
        {
            return DetectorSelected ? ExternalControlLib.ControlState.ControlState_Available : ExternalControlLib.ControlState.ControlState_Unavailable;
        }

        public AcquisitionState AcquisitionState(AcquisitionType AcquisitionType)
        {
            lock (sync)
                return running == null ? ExternalControlLib.AcquisitionState.AcquisitionState_Idle : ExternalControlLib.AcquisitionState.AcquisitionState_Busy;
        }

        public double AcquisitionTime(AcquisitionType AcquisitionType, AcquisitionSettingsCollection pIAcquisitionSettingsCollection)
        {
            return ScanWidth * ScanHeight * DwellTime * Frames;
        }

        public uint[] AcquisitionImageSize()
        {
            return new[] { ScanWidth, ScanHeight };
        }

        public void StartAcquisitionEx(AcquisitionType AcquisitionType, AcquisitionSettingsCollection pIAcquisitionSettingsCollection,
            CustomFields pCustomFields, string experimentPath, string experimentName, string experimentOutputTypeName)
        {
            if (!DetectorSelected)
                throw new COMException("No EDS detector selected.");
            if (experimentOutputTypeName != "tiff16")
                throw new ArgumentException("Unsupported output type " + experimentOutputTypeName);

            var modes = (pIAcquisitionSettingsCollection ?? new AcquisitionSettingsCollection()).OfType<IEdsAcquisitionSettings>()
                .Aggregate(0u, (all, eds) => all | eds.QuantificationModes);
            var fields = (pCustomFields ?? new CustomFields()).ToList();
            var cancel = new CancellationTokenSource();
            lock (sync)
            {
                if (running != null)
                    throw new COMException("An acquisition is already running.");
                running = cancel;
            }

            Directory.CreateDirectory(experimentPath);
            Task.Run(() =>
            {
                try
                {
                    for (var frame = 1; frame <= Frames && !cancel.IsCancellationRequested; frame++)
                        UpdateProgress?.Invoke(AcquisitionType, (double)frame / Frames);

                    if (!cancel.IsCancellationRequested)
                        WriteResults(Path.Combine(experimentPath, experimentName), modes, fields);
                    Finish();
                    AcquisitionStopped?.Invoke(AcquisitionType);
                }
                catch (Exception e)
                {
                    Finish();
                    AcquisitionError?.Invoke(AcquisitionType, e.Message);
                }
            });
        }

        public void StopAcquisition(AcquisitionType AcquisitionType)
        {
            lock (sync)
                running?.Cancel();
        }

        public void AbortAcquisition(AcquisitionType AcquisitionType)
        {
            StopAcquisition(AcquisitionType);
        }

        /// <summary>The stand-in keeps no experiment file open, so there is nothing to close.</summary>
        public void FinalizeExperiment(AcquisitionType AcquisitionType)
        {
        }

        private void Finish()
        {
            lock (sync)
                running = null;
        }

        private static void WriteResults(string basePath, uint modes, List<KeyValuePair<string, object>> fields)
        {
            int width = (int)ScanWidth, height = (int)ScanHeight;
            // The STEM image: brighter towards the lower right.
            WriteChannel(basePath + "_" + StemDetector, StemDetector, fields, null,
                (x, y) => 1000 + 100 * (x + y));

            // One map per element and mode: element k fills the k-th vertical band of the scan.
            for (var k = 0; k < Elements.Count; k++)
            {
                var element = Elements[k];
                var band = k;
                for (var bit = 0; bit < ModeNames.Length; bit++)
                {
                    if ((modes & (1u << bit)) == 0) continue;
                    var mode = ModeNames[bit];
                    var inside = mode == "Wt" || mode == "At" ? 100 : 10 * Frames;
                    var props = new Dictionary<string, string>
                    {
                        { "Velox.Element.Symbol", element.Symbol },
                        { "Velox.QuantificationMode", mode },
                        { "Velox.Element.EnergyLines", element.Lines },
                        { "Velox.Element.Color", element.Color.ToString(CultureInfo.InvariantCulture) }
                    };
                    WriteChannel(basePath + "_" + element.Symbol + "_" + mode, EdsDetector, fields, props,
                        (x, y) => x * Elements.Count / width == band ? inside : 0);
                }
            }
        }

        private static void WriteChannel(string path, string detector, List<KeyValuePair<string, object>> fields,
            Dictionary<string, string> props, Func<int, int, int> value)
        {
            int width = (int)ScanWidth, height = (int)ScanHeight;
            using (var tif = Tiff.Open(path + ".tif", "w"))
            {
                tif.SetField(TiffTag.IMAGEWIDTH, width);
                tif.SetField(TiffTag.IMAGELENGTH, height);
                tif.SetField(TiffTag.BITSPERSAMPLE, 16);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, height);
                var row = new byte[width * 2];
                for (var y = 0; y < height; y++)
                {
                    for (var x = 0; x < width; x++)
                    {
                        var v = (ushort)Math.Min(value(x, y), ushort.MaxValue);
                        row[2 * x] = (byte)v;
                        row[2 * x + 1] = (byte)(v >> 8);
                    }
                    tif.WriteScanline(row, y);
                }
            }

            string Number(double v) => v.ToString(CultureInfo.InvariantCulture);
            var custom = fields.Select(f => new KeyValuePair<string, string>(f.Key, Convert.ToString(f.Value, CultureInfo.InvariantCulture)))
                .Concat(props ?? new Dictionary<string, string>());
            new XElement("Metadata",
                new XElement("ScanSettings",
                    new XElement("ScanSize", new XElement("Width", width), new XElement("Height", height)),
                    new XElement("DwellTime", Number(DwellTime))),
                new XElement("BinaryResult",
                    new XElement("PixelSize", new XElement("X", Number(PixelSize)), new XElement("Y", Number(PixelSize))),
                    new XElement("Detector", detector),
                    new XElement("FilterFrameCount", Frames)),
                new XElement("CustomPropertyGroup",
                    custom.Select(p => new XElement("CustomProperties", new XAttribute("key", p.Key), new XAttribute("value", p.Value)))))
                .Save(path + ".xml");
        }
    }
}
