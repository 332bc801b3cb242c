// Stand-in for the microscope's versioned EDS plug-in EdsMicroscope_37, which the microscope's software installs beside
// the application and ChemiSemSal loads in its own AppDomain (its objects are reached there through remoting proxies).
// While the EDS source is on, the detector counts X-rays at a steady rate, each at a random pixel of the scan frame and
// from the element the stand-in sample holds there. The active context keeps the counts made since it began and saves
// them as the EDS engine stand-in (stubs/BraroTecEdsEngine) reads a tile's folder:
//   stream.ced    - 5 bytes a count: x (ushort), y (ushort), atomic number (byte);
//   metadata.txt  - "BeamEnergy=<keV>" and "OverVoltage=<factor>" lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using BraroTec.Microanalysis.gen;
using BraroTecEdsEngine;
using EdsMicroscopeInterfaces;

namespace EdsMicroscope_37
{
    /// <summary>The microscope's EDS side: its detector, spectrum source and active acquisition context.</summary>
    public class Microscope : MarshalByRefObject, IMicroscope
    {
        private readonly object mutex = new object();
        private readonly Detector detector = new Detector();
        private readonly SpectrumSource spectrumSource;
        private Context context;

        public Microscope()
        {
            spectrumSource = new SpectrumSource(detector);
        }

        public void EnableEdsSource() => detector.Switch(true);

        /// <summary>The stand-in has no chamber camera: there is nothing to pause.</summary>
        public void PauseCcdCamera()
        {
        }

        /// <summary>The context in use is invalidated; the new one collects the counts from now on.</summary>
        public void ForceNewContext()
        {
            lock (mutex)
            {
                context?.Dispose();
                context = new Context(detector);
            }
        }

        public IContext GetActiveContext()
        {
            lock (mutex)
            {
                return context;
            }
        }

        public ISpectrumSource GetSpectrumSource() => spectrumSource;

        public void Dispose()
        {
            lock (mutex)
            {
                context?.Dispose();
                context = null;
            }
            detector.Switch(false);
        }

        // The plug-in's objects live as long as its domain, not for a remoting lease.
        public override object InitializeLifetimeService() => null;
    }

    internal struct Count
    {
        public ushort X;
        public ushort Y;
        public byte AtomicNumber;
    }

    /// <summary>
    /// The stand-in sample under the beam over a scan frame of 512 x 442 pixels: iron grains (every other square of
    /// 64 pixels) in silicon.
    /// </summary>
    internal static class Sample
    {
        public const int Width = 512, Height = 442;
        private const byte Iron = 26, Silicon = 14;

        public static Count Emit(Random random)
        {
            var x = (ushort)random.Next(Width);
            var y = (ushort)random.Next(Height);
            return new Count { X = x, Y = y, AtomicNumber = (x / 64 + y / 64) % 2 == 0 ? Iron : Silicon };
        }
    }

    /// <summary>
    /// The EDS detector: while the source is on it makes counts at a steady rate, made when asked for up to the
    /// present, and hands them to the stream of the active context.
    /// </summary>
    internal sealed class Detector
    {
        public const int CountsPerSecond = 20000;
        public const double BeamEnergy = 20;
        public const double OverVoltage = 1.5;

        private readonly object mutex = new object();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private readonly Random random = new Random();
        private TimeSpan madeUntil;
        private bool on;
        private long total;
        private List<Count> stream;

        public void Switch(bool on)
        {
            lock (mutex)
            {
                Make();
                this.on = on;
            }
        }

        /// <summary>The counts made since the detector was first switched on.</summary>
        public long Total
        {
            get
            {
                lock (mutex)
                {
                    Make();
                    return total;
                }
            }
        }

        public void Attach(List<Count> stream)
        {
            lock (mutex)
            {
                Make();
                this.stream = stream;
            }
        }

        public void Detach(List<Count> stream)
        {
            lock (mutex)
            {
                Make();
                if (this.stream == stream)
                {
                    this.stream = null;
                }
            }
        }

        /// <summary>The counts a stream holds up to the present.</summary>
        public Count[] CountsOf(List<Count> stream)
        {
            lock (mutex)
            {
                Make();
                return stream.ToArray();
            }
        }

        private void Make()
        {
            var now = clock.Elapsed;
            if (!on)
            {
                madeUntil = now;
                return;
            }
            long made = (long)((now - madeUntil).TotalSeconds * CountsPerSecond);
            madeUntil += TimeSpan.FromTicks(made * (TimeSpan.TicksPerSecond / CountsPerSecond));
            for (long i = 0; i < made; i++)
            {
                var count = Sample.Emit(random);
                stream?.Add(count);
            }
            total += made;
        }
    }

    /// <summary>The acquisition context: the counts made since it began, saved into a tile's folder.</summary>
    internal sealed class Context : MarshalByRefObject, IContext
    {
        private readonly Detector detector;
        private readonly List<Count> stream = new List<Count>();
        private volatile bool valid = true;

        public Context(Detector detector)
        {
            this.detector = detector;
            detector.Attach(stream);
        }

        public bool IsValid => valid;

        public void Save(string path, MaPromise promise)
        {
            if (!valid)
            {
                throw new InvalidOperationException("The context was invalidated.");
            }
            var counts = detector.CountsOf(stream);
            var bytes = new byte[counts.Length * 5];
            for (int i = 0; i < counts.Length; i++)
            {
                BitConverter.GetBytes(counts[i].X).CopyTo(bytes, i * 5);
                BitConverter.GetBytes(counts[i].Y).CopyTo(bytes, i * 5 + 2);
                bytes[i * 5 + 4] = counts[i].AtomicNumber;
            }
            File.WriteAllBytes(Path.Combine(path, "stream.ced"), bytes);
            File.WriteAllText(Path.Combine(path, "metadata.txt"),
                string.Format(CultureInfo.InvariantCulture, "BeamEnergy={0}\nOverVoltage={1}\n", Detector.BeamEnergy, Detector.OverVoltage));
            promise.Fulfil();
        }

        public void Dispose()
        {
            valid = false;
            detector.Detach(stream);
        }

        public override object InitializeLifetimeService() => null;
    }

    /// <summary>The detector's spectrum source: the counts since its last reset and their rate per second.</summary>
    internal sealed class SpectrumSource : MarshalByRefObject, ISpectrumSource
    {
        private readonly object mutex = new object();
        private readonly Detector detector;
        private readonly Stopwatch sinceReset = Stopwatch.StartNew();
        private long countsAtReset;

        public SpectrumSource(Detector detector)
        {
            this.detector = detector;
        }

        public IAcquiredData AcquiredData
        {
            get
            {
                lock (mutex)
                {
                    long counts = detector.Total - countsAtReset;
                    double seconds = sinceReset.Elapsed.TotalSeconds;
                    return new AcquiredData(counts, seconds > 0 ? (uint)(counts / seconds) : 0);
                }
            }
        }

        public void Reset()
        {
            lock (mutex)
            {
                countsAtReset = detector.Total;
                sinceReset.Restart();
            }
        }

        public override object InitializeLifetimeService() => null;
    }

    internal sealed class AcquiredData : MarshalByRefObject, IAcquiredData
    {
        public AcquiredData(long totalCounts, uint countRate)
        {
            TotalCounts = totalCounts;
            CountRate = countRate;
        }

        public long TotalCounts { get; }

        public uint CountRate { get; }
    }
}
