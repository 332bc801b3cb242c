/*
 * Tests the .isdx spectrum file reader and writer and the recompression utility. Spectrum makes
 * small spectra that can be told apart, XrayIO writes them and reads them back with their
 * acquisition settings, and a plain text file is refused. WriteLegacyFile drives the native store
 * directly to write an uncompressed legacy file, which CompressIsdxFile is expected to rewrite in
 * the current format, while a current file and a missing source each give their own return code.
 * Each test instance works in its own temporary folder.
 */
using System;
using System.IO;
using System.Threading;
using IsdXray;
using QemScan.SampleMeasurement;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Welteren.Isdx.Utilities;
using Xunit;

namespace Imaging.Tests
{
    public class SpectrumFileTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "spectra-tests-" + Guid.NewGuid().ToString("N"));

        public SpectrumFileTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        private static long[] Spectrum(int seed)
        {
            var counts = new long[64];
            // Each spectrum has 64 channels with a sawtooth of 0 to 49 counts plus a peak of 900
            // at channel 20 + seed; for seed 1, channel 21 holds (147 + 13) % 50 + 900 = 910.
            for (int i = 0; i < counts.Length; i++)
                counts[i] = (i * 7 + seed * 13) % 50 + (i == 20 + seed ? 900 : 0);
            return counts;
        }

        [Fact]
        public void XrayIO_writes_spectra_and_reads_them_back()
        {
            var file = Path.Combine(folder, "data.isdx");
            // Reading starts only after the writer's using block has disposed it.
            using (IXrayIO writer = new XrayIO())
            {
                Assert.True(writer.OpenForWriting(file));
                writer.BeamVoltageKeV = 20.0;
                writer.ChannelEnergyKeV = 0.01;
                writer.SemType = "QuantaFEG";
                writer.XrayDetectorModelID = "XFlash";
                writer.EdsCalibration = new SystemCalibration(0.13, 1.5);
                Assert.True(writer.AppendSpectra(Spectrum(1)));
                Assert.True(writer.AppendSpectra(Spectrum(2)));
            }

            using (IXrayIO reader = new XrayIO())
            {
                Assert.True(reader.OpenForReading(file));
                Assert.Equal(2u, reader.SpectraCount);
                Assert.Equal(Spectrum(2), reader.GetSpectrumAsLong(1));
                Assert.Equal(20.0, reader.BeamVoltageKeV);
                Assert.Equal(0.01, reader.ChannelEnergyKeV);
                // The detector written as XrayDetectorModelID is read back through
                // SemConfiguration.XrayDetector.
                Assert.Equal("XFlash", reader.SemConfiguration.XrayDetector);
                // The first SystemCalibration argument comes back as the current Mn FWHM.
                Assert.Equal(0.13, reader.EdsCalibration.CurrentMnFwhmKv.Value, 5);
                Assert.Equal(64, reader.NumChannelsForAllSpectra);
                Assert.Equal(reader.DefaultFileVersion, reader.FileVersion);
            }
        }

        [Fact]
        public void XrayIO_cannot_read_a_file_that_is_not_a_spectrum_file()
        {
            var file = Path.Combine(folder, "other.isdx");
            File.WriteAllText(file, "not spectra");
            // A file that is not a spectrum file makes OpenForReading return false rather than
            // throw.
            using (var reader = new XrayIO())
                Assert.False(reader.OpenForReading(file));
        }

        /// <summary>A file in the legacy uncompressed format, written through the native store as older software did.</summary>
        private static unsafe void WriteLegacyFile(string file, params long[][] spectra)
        {
            // The same size goes to New and to Delete, construction follows allocation, and Close
            // and destroy both come before the memory is freed.
            var store = (XrayIsdx*)NativeMethods.New(8);
            NativeMethods.ConstructXrayIsdx(store);
            // Compression is switched off before the file is opened, which gives the uncompressed
            // legacy layout.
            store->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionNone);
            // fixed pins the string and each array so the native calls get stable pointers.
            fixed (char* name = file)
                Assert.True(store->OpenForWriting(name));
            store->SetBeamVoltageKeV(15.0, 0.01);
            foreach (var spectrum in spectra)
                fixed (long* counts = spectrum)
                    store->AppendSpectrum(counts, spectrum.Length);
            store->Close();
            NativeMethods.DestroyXrayIsdx(store);
            NativeMethods.Delete(store, 8);
        }

        [Fact]
        public void CompressIsdxFile_rewrites_a_legacy_file_in_the_current_format()
        {
            var source = Path.Combine(folder, "legacy.isdx");
            var destination = Path.Combine(folder, "compressed.isdx");
            WriteLegacyFile(source, Spectrum(1), Spectrum(2), Spectrum(3));

            var result = RecompressIsdxFile.CompressIsdxFile(source, destination, null, CancellationToken.None);

            Assert.Equal(RecompressIsdxFile.ReturnErrorCodes.Success, result);
            using (var reader = new XrayIO())
            {
                Assert.True(reader.OpenForReading(destination));
                Assert.Equal(reader.DefaultFileVersion, reader.FileVersion);
                Assert.Equal(3u, reader.SpectraCount);
                Assert.Equal(Spectrum(3), reader.GetSpectrumAsLong(2));
                // The 15.0 written by the legacy writer survives recompression, and a ratio above
                // 1 shows the data was compressed.
                Assert.Equal(15.0, reader.BeamVoltageKeV);
                Assert.True(reader.CompressionRatio > 1.0);
            }
        }

        [Fact]
        public void CompressIsdxFile_leaves_a_current_file_alone()
        {
            var source = Path.Combine(folder, "current.isdx");
            using (var writer = new XrayIO())
            {
                // This file is written with XrayIO, so it is already in the current format.
                writer.OpenForWriting(source);
                writer.AppendSpectra(Spectrum(1));
            }

            var result = RecompressIsdxFile.CompressIsdxFile(source, Path.Combine(folder, "out.isdx"), null, CancellationToken.None);

            Assert.Equal(RecompressIsdxFile.ReturnErrorCodes.AlreadyCompressed, result);
        }

        [Fact]
        public void CompressIsdxFile_reports_a_missing_source()
        {
            // A missing source comes back as a return code, not as an exception.
            var result = RecompressIsdxFile.CompressIsdxFile(Path.Combine(folder, "none.isdx"), Path.Combine(folder, "out.isdx"), null, CancellationToken.None);

            Assert.Equal(RecompressIsdxFile.ReturnErrorCodes.SourceFileDoesNotExist, result);
        }
    }
}
