/*
 * Checks how EDS spectrum files are written and read. EMSA text written by EmsSpectrum.SaveAs is
 * read back, and hand-written EMSA files in electron volts must arrive in keV. XML spectra are
 * read by SpxSpectrum. Each test instance gets its own temporary folder, created in the
 * constructor and deleted with its contents in Dispose. The Spx helper builds the XML around a
 * channels element the test supplies.
 */
using System;
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Xunit;

namespace Analysis.Tests
{
    public class SpectrumFileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "spectra-" + Guid.NewGuid().ToString("N"));

        public SpectrumFileTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void EmsaSpectrumWrittenIsReadBack()
        {
            // The counts are the squares 0 to 361, so a lost or shifted channel changes the array.
            var counts = Enumerable.Range(0, 20).Select(i => (long)(i * i)).ToArray();
            var spectrum = new EmsSpectrum(counts, 0, 0.01, 15, 1.5, 2.0, 0.4, "quartz", 0.13, 0);
            var file = Path.Combine(_dir, "quartz.ems");

            // The spectrum is saved and reread only through the file. Each assertion compares a
            // reread field with the value given to the constructor.
            spectrum.SaveAs(file);
            var read = EmsSpectrum.LoadFromFile(file, false);

            Assert.Equal(counts, read.ChannelCounts);
            Assert.Equal(0.01, read.EnergyPerChannelKeV, 6);
            Assert.Equal(15, read.BeamKeV);
            Assert.Equal(1.5, read.LiveTime);
            Assert.Equal(0.13, read.MnFWHMKv.Value, 6);
            Assert.Equal("quartz", read.Description);
        }

        [Fact]
        public void EmsaSpectrumInElectronVoltsIsConvertedToKilovolts()
        {
            var file = Path.Combine(_dir, "ev.msa");
            // XPERCHAN 10 eV and MNFWHM 130 eV must arrive as 0.01 and 0.13 keV. The counts are
            // separated by semicolons.
            File.WriteAllText(file, "#FORMAT : EMSA/MAS SPECTRAL DATA FILE\n#NPOINTS : 4\n#XUNITS : eV\n#XPERCHAN : 10\n##MNFWHM : 130\n#SPECTRUM :\n1; 2; 3; 4\n#ENDOFDATA :\n");

            var read = EmsSpectrum.LoadFromFile(file, false);

            Assert.Equal(new long[] { 1, 2, 3, 4 }, read.ChannelCounts);
            Assert.Equal(0.01, read.EnergyPerChannelKeV, 6);
            Assert.Equal(0.13, read.MnFWHMKv.Value, 6);
        }

        [Fact]
        public void EmsaEnergyOffsetInElectronVoltsIsConvertedToKilovolts()
        {
            var file = Path.Combine(_dir, "offset.msa");
            // An offset of −20 eV must arrive as −0.02 keV.
            File.WriteAllText(file, "#FORMAT : EMSA/MAS SPECTRAL DATA FILE\n#NPOINTS : 4\n#XUNITS : eV\n#XPERCHAN : 10\n#OFFSET : -20\n#SPECTRUM :\n1; 2; 3; 4\n#ENDOFDATA :\n");

            Assert.Equal(-0.02, EmsSpectrum.LoadFromFile(file, false).ZeroPeakEnergyOffsetKeV.Value, 6);
        }

        [Fact]
        public void SpxDateIsReadDayFirst()
        {
            var file = Path.Combine(_dir, "dated.spx");
            File.WriteAllText(file, Spx("<Channels>0,5,10,20,10,5</Channels>"));

            // The header's day.month.year text is read with the day first.
            Assert.Equal(new DateTime(2020, 2, 1, 10, 0, 0), SpxSpectrum.LoadFromFile(file, false).Date);
        }

        [Fact]
        public void SpxSpectrumIsRead()
        {
            var file = Path.Combine(_dir, "grain.spx");
            File.WriteAllText(file, Spx("<Channels>0,5,10,20,10,5</Channels>"));

            var read = SpxSpectrum.LoadFromFile(file, false);

            // ChannelCount says 8 but only six values are given, so the two missing channels read
            // as 0.
            Assert.Equal(new long[] { 0, 5, 10, 20, 10, 5, 0, 0 }, read.ChannelCounts);
            Assert.Equal(0.01, read.EnergyPerChannelKeV, 6);
            Assert.Equal(20, read.BeamKeV);
            // LifeTime 30000 reads as 30, a division by 1000.
            Assert.Equal(30, read.LiveTime.Value, 6);
            // ZeroPeakPosition 2 at 0.01 keV per channel puts channel 0 two channels below zero
            // energy: −2 × 0.01 = −0.02 keV.
            Assert.Equal(-0.02, read.ZeroPeakEnergyOffsetKeV.Value, 6);
        }

        [Fact]
        public void SpxSpectrumWithoutChannelsIsRejected()
        {
            var file = Path.Combine(_dir, "broken.spx");
            File.WriteAllText(file, Spx(""));

            // An empty string leaves the Channels element out. The exception must be exactly
            // Exception and name Channels.
            var error = Assert.Throws<Exception>(() => SpxSpectrum.LoadFromFile(file, false));
            Assert.Contains("Channels", error.Message);
        }

        /// <summary>
        /// Minimal XML: the hardware, detector and ESMA headers, then the spectrum header, with the
        /// channels text last inside the outer instance.
        /// </summary>
        private static string Spx(string channels) =>
            "<TRTSpectrum><ClassInstance Type=\"TRTSpectrum\">" +
            "<TRTHeaderedClass><ClassInstance Type=\"TRTSpectrumHardwareHeader\"><RealTime>40000</RealTime><LifeTime>30000</LifeTime><DeadTime>10000</DeadTime><ZeroPeakPosition>2</ZeroPeakPosition></ClassInstance>" +
            "<ClassInstance Type=\"TRTDetectorHeader\"><Type>XFlash 6|30</Type></ClassInstance>" +
            "<ClassInstance Type=\"TRTESMAHeader\"><PrimaryEnergy>20</PrimaryEnergy><ElevationAngle>35</ElevationAngle></ClassInstance></TRTHeaderedClass>" +
            "<ClassInstance Type=\"TRTSpectrumHeader\"><Date>1.2.2020</Date><Time>10:00:00</Time><ChannelCount>8</ChannelCount><CalibLin>0.01</CalibLin><SigmaAbs>0.0003</SigmaAbs><SigmaLin>0.0006</SigmaLin></ClassInstance>" +
            channels + "</ClassInstance></TRTSpectrum>";
    }
}
