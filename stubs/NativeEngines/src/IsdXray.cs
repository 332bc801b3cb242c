// Stand-in for the native ISDX X-ray spectrum store (IsdXray::XrayIsdx) that QemScan's XrayIO wraps. A native object
// is 8 bytes holding the id of its managed state. Files are this stand-in's own: a header with the file version,
// the default compression mode and the metadata, then each spectrum as its channel counts, raw (legacy modes
// "None") or deflated. Files written with a legacy mode carry the legacy version 1.0.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace IsdXray
{
    public static class DefaultStorageCompression
    {
        public enum Modes
        {
            CompressionNone,
            CompressionGzip,
            CompressionGzipEnhanced,
            CompressionLzma,
            CompressionLzmaEnhanced,
            CompressionBzip2,
            CompressionBzip2Enhanced,
            CompressionGzipSuper,
            CompressionLzmaSuper,
            CompressionBzip2Super,
            CompressionZopfli,
            CompressionZopfli2,
            CompressionBrotli,
            CompressionBrotli2,
            CompressionZstd,
            CompressionZstd2
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct XrayIsdx
    {
        public const double CurrentFileVersion = 2.0;
        public const double LegacyFileVersion = 1.0;
        private static readonly byte[] Magic = { (byte)'I', (byte)'S', (byte)'D', (byte)'X' };
        private static readonly ConcurrentDictionary<long, Store> Stores = new ConcurrentDictionary<long, Store>();
        private static long lastId;

        private long id;

        public static XrayIsdx Create()
        {
            var created = new XrayIsdx { id = Interlocked.Increment(ref lastId) };
            Stores[created.id] = new Store();
            return created;
        }

        public void Destroy()
        {
            if (Stores.TryRemove(id, out var store)) store.FreeStrings();
        }

        private Store S => Stores[id];

        private static bool IsLegacy(DefaultStorageCompression.Modes mode) => mode <= DefaultStorageCompression.Modes.CompressionBzip2Enhanced;

        private sealed class Spectrum
        {
            public DefaultStorageCompression.Modes Mode;
            public int Channels;
            public byte[] Stored;
        }

        private sealed class Store
        {
            public string FileName;
            public bool Open, Writing, Batch;
            public double FileVersion = CurrentFileVersion;
            public DefaultStorageCompression.Modes Mode = DefaultStorageCompression.Modes.CompressionLzmaSuper;
            public double BeamVoltage = double.NaN, ChannelEnergy = double.NaN, CopperCountRate = double.NaN;
            public float MnFwhm = float.NaN;
            public ushort ZeroPeakOffset;
            public double[] Aebcd = new double[5];
            public string SemType = "", Detector = "";
            public IntPtr SemTypeText, DetectorText;
            public List<Spectrum> Spectra = new List<Spectrum>();

            public void FreeStrings()
            {
                if (SemTypeText != IntPtr.Zero) Marshal.FreeHGlobal(SemTypeText);
                if (DetectorText != IntPtr.Zero) Marshal.FreeHGlobal(DetectorText);
                SemTypeText = DetectorText = IntPtr.Zero;
            }
        }

        public bool OpenForReading(char* fileName) => Load(new string(fileName), false, true);

        public bool OpenForWriting(char* fileName)
        {
            var s = S;
            var name = new string(fileName);
            try
            {
                File.WriteAllBytes(name, new byte[0]);
            }
            catch (Exception)
            {
                return false;
            }
            s.FileName = name;
            s.Spectra.Clear();
            s.FileVersion = IsLegacy(s.Mode) ? LegacyFileVersion : CurrentFileVersion;
            s.Open = s.Writing = true;
            return true;
        }

        public bool OpenAndAppendExistingFile(char* fileName, bool retainExistingData)
        {
            var name = new string(fileName);
            if (!File.Exists(name) || new FileInfo(name).Length == 0)
                return OpenForWriting(fileName);
            if (!Load(name, true, retainExistingData))
                return false;
            S.FileVersion = CurrentFileVersion;
            return true;
        }

        private bool Load(string name, bool writing, bool keepSpectra)
        {
            var s = S;
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(name)))
                {
                    if (!reader.ReadBytes(4).SequenceEqual(Magic))
                        return false;
                    s.FileVersion = reader.ReadDouble();
                    s.Mode = (DefaultStorageCompression.Modes)reader.ReadInt32();
                    s.BeamVoltage = reader.ReadDouble();
                    s.ChannelEnergy = reader.ReadDouble();
                    s.CopperCountRate = reader.ReadDouble();
                    s.MnFwhm = reader.ReadSingle();
                    s.ZeroPeakOffset = reader.ReadUInt16();
                    for (int i = 0; i < 5; i++) s.Aebcd[i] = reader.ReadDouble();
                    s.SemType = reader.ReadString();
                    s.Detector = reader.ReadString();
                    int count = reader.ReadInt32();
                    s.Spectra.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        var spectrum = new Spectrum { Mode = (DefaultStorageCompression.Modes)reader.ReadInt32(), Channels = reader.ReadInt32() };
                        spectrum.Stored = reader.ReadBytes(reader.ReadInt32());
                        if (keepSpectra) s.Spectra.Add(spectrum);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            s.FileName = name;
            s.Open = true;
            s.Writing = writing;
            return true;
        }

        public void Close()
        {
            var s = S;
            if (s.Open && s.Writing)
            {
                using (var writer = new BinaryWriter(File.Create(s.FileName)))
                {
                    writer.Write(Magic);
                    writer.Write(s.FileVersion);
                    writer.Write((int)s.Mode);
                    writer.Write(s.BeamVoltage);
                    writer.Write(s.ChannelEnergy);
                    writer.Write(s.CopperCountRate);
                    writer.Write(s.MnFwhm);
                    writer.Write(s.ZeroPeakOffset);
                    foreach (var v in s.Aebcd) writer.Write(v);
                    writer.Write(s.SemType ?? "");
                    writer.Write(s.Detector ?? "");
                    writer.Write(s.Spectra.Count);
                    foreach (var spectrum in s.Spectra)
                    {
                        writer.Write((int)spectrum.Mode);
                        writer.Write(spectrum.Channels);
                        writer.Write(spectrum.Stored.Length);
                        writer.Write(spectrum.Stored);
                    }
                }
            }
            s.Open = s.Writing = false;
        }

        public bool AppendSpectrum(long* counts, int channels)
        {
            var s = S;
            if (!s.Open || !s.Writing) return false;
            var raw = new byte[channels * 8];
            Marshal.Copy((IntPtr)counts, raw, 0, raw.Length);
            var spectrum = new Spectrum { Mode = s.Mode, Channels = channels, Stored = raw };
            if (s.Mode != DefaultStorageCompression.Modes.CompressionNone)
            {
                using (var packed = new MemoryStream())
                {
                    using (var deflate = new DeflateStream(packed, CompressionLevel.Optimal, true))
                        deflate.Write(raw, 0, raw.Length);
                    spectrum.Stored = packed.ToArray();
                }
            }
            s.Spectra.Add(spectrum);
            return true;
        }

        public int SpectrumChannels(uint index) => index < S.Spectra.Count ? S.Spectra[(int)index].Channels : -1;

        /// <summary>Writes the counts of spectrum index into counts (room for its channel count); false when there is no such spectrum.</summary>
        public bool GetSpectrum(uint index, long* counts)
        {
            var s = S;
            if (index >= s.Spectra.Count) return false;
            var spectrum = s.Spectra[(int)index];
            var raw = spectrum.Stored;
            if (spectrum.Mode != DefaultStorageCompression.Modes.CompressionNone)
            {
                raw = new byte[spectrum.Channels * 8];
                using (var deflate = new DeflateStream(new MemoryStream(spectrum.Stored), CompressionMode.Decompress))
                {
                    int read = 0;
                    while (read < raw.Length)
                    {
                        int n = deflate.Read(raw, read, raw.Length - read);
                        if (n == 0) break;
                        read += n;
                    }
                }
            }
            Marshal.Copy(raw, 0, (IntPtr)counts, spectrum.Channels * 8);
            return true;
        }

        public bool BatchProcessingMode() => S.Batch;
        public void BatchProcessingMode(bool on) => S.Batch = on;
        public uint SpectraCount() => (uint)S.Spectra.Count;
        public bool IsOpen() => S.Open;
        public double FileVersion() => S.FileVersion;
        public double DefaultFileVersion() => CurrentFileVersion;
        public double BeamVoltageKeV() => S.BeamVoltage;
        public double ChannelEnergyKeV() => S.ChannelEnergy;

        public void SetBeamVoltageKeV(double beamVoltageKeV, double channelEnergyKeV)
        {
            S.BeamVoltage = beamVoltageKeV;
            S.ChannelEnergy = channelEnergyKeV;
        }

        public float MnFwHmKv() => S.MnFwhm;
        public void MnFwHmKv(float value) => S.MnFwhm = value;
        public ushort ZeroPeakChannelOffset() => S.ZeroPeakOffset;
        public void ZeroPeakChannelOffset(ushort value) => S.ZeroPeakOffset = value;
        public double CopperCountRate() => S.CopperCountRate;
        public void CopperCountRate(double value) => S.CopperCountRate = value;

        public void SetEdsSpectraAEBCD(double a, double b, double c, double d, double e)
        {
            S.Aebcd = new[] { a, b, c, d, e };
            S.MnFwhm = float.NaN;
        }

        public void GetEdsSpectraAEBCD(double* a, double* b, double* c, double* d, double* e)
        {
            var v = S.Aebcd;
            *a = v[0]; *b = v[1]; *c = v[2]; *d = v[3]; *e = v[4];
        }

        /// <summary>A null-terminated UTF-16 copy owned by this object until the next read or its destruction.</summary>
        public char* SemType()
        {
            var s = S;
            if (s.SemTypeText != IntPtr.Zero) Marshal.FreeHGlobal(s.SemTypeText);
            s.SemTypeText = Marshal.StringToHGlobalUni(s.SemType);
            return (char*)s.SemTypeText;
        }

        public void SemType(char* value) => S.SemType = value == null ? "" : new string(value);

        public char* XrayDetectorModelID()
        {
            var s = S;
            if (s.DetectorText != IntPtr.Zero) Marshal.FreeHGlobal(s.DetectorText);
            s.DetectorText = Marshal.StringToHGlobalUni(s.Detector);
            return (char*)s.DetectorText;
        }

        public void XrayDetectorModelID(char* value) => S.Detector = value == null ? "" : new string(value);

        /// <summary>Raw size over stored size of the spectra (1 when there are none).</summary>
        public double StoredCompressionRatio(bool firstSpectrumOnly)
        {
            var spectra = firstSpectrumOnly ? S.Spectra.Take(1).ToList() : S.Spectra;
            long stored = spectra.Sum(x => (long)x.Stored.Length);
            return stored == 0 ? 1.0 : spectra.Sum(x => x.Channels * 8.0) / stored;
        }

        public DefaultStorageCompression.Modes DefaultCompressionMethod() => S.Mode;

        public void DefaultCompressionMethod(DefaultStorageCompression.Modes mode)
        {
            S.Mode = mode;
            if (S.Writing && S.Spectra.Count == 0)
                S.FileVersion = IsLegacy(mode) ? LegacyFileVersion : CurrentFileVersion;
        }

        public DefaultStorageCompression.Modes FindCompressionMethodForFirstSpectrum() =>
            S.Spectra.Count == 0 ? S.Mode : S.Spectra[0].Mode;

        /// <summary>The channel count shared by every spectrum; 0 when empty, -1 when they differ.</summary>
        public int NumChannelsForAllSpectra()
        {
            var counts = S.Spectra.Select(x => x.Channels).Distinct().ToList();
            return counts.Count == 0 ? 0 : counts.Count == 1 ? counts[0] : -1;
        }
    }
}
