// Stand-in for a Phenom desktop SEM: the instrument a PhenomWorld.Net connection talks to. A test or
// the stand-in host starts one at an address on this machine (e.g. 127.0.0.1); it keeps the state
// the SDK members read and set, and renders SEM and NavCam images and X-ray spectra from a sample
// whose grains and composition follow from the stage coordinates.
using System;
using System.Collections.Generic;
using System.Linq;
using PhenomWorld.Net.Edx;

namespace PhenomWorld.Net
{
    public class PhenomStandInInstrument : IDisposable
    {
        private static readonly Dictionary<string, PhenomStandInInstrument> Running = new Dictionary<string, PhenomStandInInstrument>();

        /// <summary>Grain size of the sample in meters.</summary>
        public const double GrainSize = 20e-6;

        /// <summary>The phases of the sample: atomic numbers and their weight fractions.</summary>
        public static readonly (int Z, double Fraction)[][] Phases =
        {
            new[] { (26, 0.7), (8, 0.3) },
            new[] { (14, 0.47), (8, 0.53) },
            new[] { (13, 0.53), (8, 0.47) },
            new[] { (6, 1.0) },
        };

        private PhenomStandInInstrument(string address, string instrumentId)
        {
            Address = address;
            InstrumentID = instrumentId;
        }

        public static PhenomStandInInstrument Start(string address, string instrumentId = "MVE0123456789", string user = null, string password = null)
        {
            lock (Running)
            {
                var instrument = new PhenomStandInInstrument(address, instrumentId) { User = user, Password = password };
                Running[Normalize(address)] = instrument;
                return instrument;
            }
        }

        internal static PhenomStandInInstrument Find(string address)
        {
            lock (Running)
                return address != null && Running.TryGetValue(Normalize(address), out var instrument) ? instrument : null;
        }

        internal static IEnumerable<PhenomIdentifier> Identifiers()
        {
            lock (Running)
                return Running.Values.Select(i => new PhenomIdentifier("Phenom-XL", i.Address)).ToList();
        }

        private static string Normalize(string address) => address.Trim().ToLowerInvariant() == "localhost" ? "127.0.0.1" : address.Trim();

        public void Dispose()
        {
            lock (Running)
                Running.Remove(Normalize(Address));
            foreach (var connection in Connections.ToList())
                connection.Dispose();
        }

        internal List<Phenom> Connections { get; } = new List<Phenom>();
        public string Address { get; }
        public string InstrumentID { get; }
        public string User { get; private set; }
        public string Password { get; private set; }
        public VersionInfo VersionInfo { get; } = new VersionInfo { InstrumentType = "Phenom XL", Edition = "G2", SoftwareVersion = "6.8.1", Fields = new VersionFields { Major = 6, Minor = 8, Patch = 1 } };

        public InstrumentMode InstrumentMode { get; set; } = InstrumentMode.Standby;
        public OperationalMode OperationalMode { get; set; } = OperationalMode.Standby;
        public SemMode SemMode { get; set; } = SemMode.Idle;
        public ScanMode ScanMode { get; set; } = ScanMode.Live;
        public ScanParams LiveScanParams { get; set; } = new ScanParams { Size = new Size(1024, 1024), FrameCount = 1, Detector = DetectorMode.All };
        public ExclusiveAccessStatus Exclusive { get; set; } = new ExclusiveAccessStatus { Message = string.Empty };
        public double Hfw { get; set; } = 100e-6;
        public RangeD HfwRange { get; set; } = new RangeD(1e-6, 2e-3);
        public double WorkingDistance { get; set; } = 5e-3;
        public RangeD WdRange { get; set; } = new RangeD(1e-3, 10e-3);
        public double HighTension { get; set; } = -15000;
        public RangeD HighTensionRange { get; set; } = new RangeD(-20000, -4800);
        public double SpotSize { get; set; } = 3.3;
        public RangeD SpotSizeRange { get; set; } = new RangeD(1, 10);
        public double Rotation { get; set; }
        public double Brightness { get; set; } = 0.5;
        public double Contrast { get; set; } = 0.5;
        public StageStroke Stroke { get; set; } = new StageStroke { SemX = new RangeD(-0.05, 0.05), SemY = new RangeD(-0.05, 0.05) };
        public double StageX { get; set; }
        public double StageY { get; set; }
        public VacuumChargeReduction Vacuum { get; set; } = VacuumChargeReduction.VACUUM_HIGH;
        public bool HasSed { get; set; } = true;
        public bool HasEdx { get; set; } = true;
        public SedState SedState { get; set; } = SedState.Stopped;
        public PhenomImage NavCamImage { get; set; }

        /// <summary>The sample surface height under a stage position (a slight tilt), for autofocus.</summary>
        public double SampleHeightAt(double x, double y) => 5e-3 + 0.01 * x + 0.005 * y;

        /// <summary>Which phase lies at a stage position.</summary>
        public static int PhaseAt(double x, double y)
        {
            long gx = (long)Math.Floor(x / GrainSize), gy = (long)Math.Floor(y / GrainSize);
            long h = (gx * 73856093) ^ (gy * 19349663);
            return (int)(((h % Phases.Length) + Phases.Length) % Phases.Length);
        }

        private static double MeanZ(int phase) => Phases[phase].Sum(p => p.Z * p.Fraction);

        internal PhenomImage RenderSem(ScanParams scanParams)
        {
            int w = scanParams.Size.Width, h = scanParams.Size.Height;
            double pixel = Hfw / w;
            var pixels = new byte[w * h];
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++)
                {
                    double x = StageX + (i - w / 2.0) * pixel, y = StageY + (h / 2.0 - j) * pixel;
                    double value = 255 * MeanZ(PhaseAt(x, y)) / 26.0 * Contrast * 2 + (Brightness - 0.5) * 255;
                    pixels[j * w + i] = (byte)Math.Max(0, Math.Min(255, value));
                }
            return new PhenomImage(new ImageData(w, h, PixelType.Unsigned8BitInteger, pixels), State(pixel, pixel, scanParams.Detector));
        }

        internal PhenomImage RenderNavCam()
        {
            const int w = 256, h = 256;
            double pixel = (Stroke.SemX.Max - Stroke.SemX.Min) / w;
            var pixels = new byte[w * h];
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++)
                {
                    double x = Stroke.SemX.Min + i * pixel, y = Stroke.SemY.Max - j * pixel;
                    pixels[j * w + i] = (byte)(x * x + y * y < 0.03 * 0.03 ? 180 : 40);
                }
            var state = State(pixel, pixel, DetectorMode.All);
            state.Position = new PointD((Stroke.SemX.Min + Stroke.SemX.Max) / 2, (Stroke.SemY.Min + Stroke.SemY.Max) / 2);
            return new PhenomImage(new ImageData(w, h, PixelType.Unsigned8BitInteger, pixels), state);
        }

        private AcquisitionState State(double pixelWidth, double pixelHeight, DetectorMode detector) => new AcquisitionState
        {
            Position = new PointD(StageX, StageY),
            PixelSize = new SizeD(pixelWidth, pixelHeight),
            HighVoltage = HighTension,
            WorkingDistance = WorkingDistance,
            Detector = detector,
            InstrumentID = InstrumentID
        };

        /// <summary>The summed spectrum of a region of the field of view, in relative coordinates.</summary>
        internal Spectrum SpectrumOfRegion(RectangleD region, double seconds, int samples)
        {
            var sum = new Spectrum();
            for (int j = 0; j < samples; j++)
                for (int i = 0; i < samples; i++)
                {
                    double rx = region.Left + (i + 0.5) * region.Width / samples, ry = region.Top + (j + 0.5) * region.Height / samples;
                    sum.Add(PointSpectrum(StageX + rx * Hfw, StageY - ry * Hfw, seconds / (samples * samples)));
                }
            return sum;
        }

        /// <summary>The spectrum of one beam position: line peaks of the phase there over a flat background.</summary>
        internal Spectrum PointSpectrum(double x, double y, double seconds)
        {
            var spectrum = new Spectrum();
            double rate = 20000 * seconds;
            for (int c = 0; c < Spectrum.ChannelCount; c++)
                spectrum.Counts[c] = rate * 0.0002;
            foreach (var (z, fraction) in Phases[PhaseAt(x, y)])
            {
                int channel = Spectrum.ChannelOf(ElementLines.EnergyKeV((Element)z));
                for (int d = -2; d <= 2; d++)
                    if (channel + d >= 0 && channel + d < Spectrum.ChannelCount)
                        spectrum.Counts[channel + d] += rate * fraction * Math.Exp(-d * d / 2.0) / 2.5;
            }
            return spectrum;
        }
    }
}
