/*
 * Exercises the Velox manager end to end through external control. A static constructor writes the
 * data folder into the plug-in's exe configuration before any manager starts. The tests then
 * create, set up and acquire a dataset, read the written metadata XML back, and restart a manager
 * to check that the saved history restores the image paths. Each test connects both the manager
 * and ExternalControlHolder.Current and disconnects both at the end. One test flips the static
 * DetectorSelected flag, and another parses metadata under a decimal-comma culture.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Maps.Plugin.Velox.Manager;
using Maps.Plugin.Velox.Manager.Exceptions;
using Maps.Plugin.Velox.Manager.External;
using Maps.Plugin.Velox.Manager.Models;
using Xunit;

namespace Services.Tests
{
    public class VeloxTests
    {
        /// <summary>
        /// One random folder per test run, shared by every test in the class.
        /// </summary>
        private static readonly string Data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static VeloxTests()
        {
            // The plug-in's DataDirectory setting points the acquired images at a temporary folder;
            // it is read once, before the first manager starts.
            var config = ConfigurationManager.OpenExeConfiguration(typeof(VeloxManager).Assembly.Location);
            // Removing first keeps a single value under the key; adding to an existing key of this
            // collection would join the values instead.
            config.AppSettings.Settings.Remove(VeloxConfiguration.DataDirectoryName);
            config.AppSettings.Settings.Add(VeloxConfiguration.DataDirectoryName, Data);
            config.Save();
        }

        [Fact]
        public void Velox_CreateSetupAcquire_MetadataReadBack()
        {
            var manager = new VeloxManager(null);
            manager.Connect();
            ExternalControlHolder.Current.Connect(); // as the health check's first poll does
            var dataset = manager.CreateDataset();

            var setup = manager.SetupDataset(dataset);
            Assert.True(dataset.CanAcquire);
            // 32 x 32 pixels at 2 µs dwell is 2.048 ms, and times 2 gives 4.096 ms.
            Assert.Equal(TimeSpan.FromSeconds(32 * 32 * 2e-6 * 2), dataset.AcquisitionReporter.EstimatedTime);

            var ids = manager.AcquireDataset(dataset, new VeloxAcquisitionParameters { X = 10, Y = 20, Z = 3 });

            // HAADF and the deconvoluted (Net) maps of Si and Fe, the default quantification mode.
            var results = (VeloxResults)dataset.Results;
            Assert.Equal(3, ids.Count);
            Assert.Equal(new[] { "Stem_HAADF", "Si (Net)", "Fe (Net)" }.OrderBy(n => n),
                results.ChannelMetadataByChannelId.Values.Select(c => c.Name).OrderBy(n => n));
            // Picks the one id whose metadata has Element equal to Fe; Single fails if none or
            // several match.
            var fe = results.GetImageResult(ids.Single(id => results.GetImageResult(id).Metadata.TryGetValue("Element", out var e) && (string)e == "Fe"));
            Assert.EndsWith(" normalized.tif", fe.ImagePath);

            // The metadata XML sits beside the image and must match exactly one file.
            var xml = Directory.GetFiles(Path.GetDirectoryName(fe.ImagePath), "*_Fe_Net.xml").Single();
            var metadata = VeloxMetaDataReader.CreateMetadataObject(xml);
            Assert.Equal((32, 32, "SuperX", "Fe", "Net", "K"),
                (metadata.ImageWidth, metadata.ImageHeight, metadata.Detector, metadata.Element, metadata.QuantificationMode, metadata.EnergyLines));
            Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 0, 0), metadata.DefaultColor);
            manager.Disconnect(); // saves the history
            ExternalControlHolder.Current.Disconnect();

            // A fresh manager on the same data folder must rebuild the dataset from the saved
            // history with the same image path.
            var restarted = new VeloxManager(null);
            restarted.Connect();
            var restored = (VeloxResults)restarted.GetDataset(dataset.Id).Results;
            Assert.Equal(fe.ImagePath, restored.GetImageResult(fe.Id).ImagePath);
            restarted.Disconnect();
        }

        [Fact]
        public void Velox_NoDetectorSelected_SetupFailsAndAcquireRefused()
        {
            var manager = new VeloxManager(null);
            manager.Connect();
            ExternalControlHolder.Current.Connect();
            // DetectorSelected is static, so the finally block sets it back for the other tests.
            ExternalControlLib.ExternalControl.DetectorSelected = false;
            try
            {
                var dataset = manager.CreateDataset();
                manager.SetupDataset(dataset);
                Assert.False(dataset.CanAcquire);
                var e = Assert.Throws<VeloxException>(() => manager.AcquireDataset(dataset, new VeloxAcquisitionParameters()));
                // EndsWith lets the message carry a prefix before the detector text.
                Assert.EndsWith("Detector is not selected.", e.Message);
            }
            finally
            {
                ExternalControlLib.ExternalControl.DetectorSelected = true;
                manager.Disconnect();
                ExternalControlHolder.Current.Disconnect();
            }
        }

        [Fact]
        public void Velox_MetadataDecimalsReadAlikeUnderADecimalCommaLocale()
        {
            string xml = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(xml, "<Metadata><ScanSettings><DwellTime>2.5E-06</DwellTime></ScanSettings>" +
                "<BinaryResult><PixelSize><X>1.5E-09</X><Y>1.5E-09</Y></PixelSize><Detector>HAADF</Detector></BinaryResult></Metadata>");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as the decimal separator, so a culture-dependent parse
            // of values like 2.5E-06 would read them differently.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var metadata = VeloxMetaDataReader.CreateMetadataObject(xml);
                Assert.Equal((1.5e-9, 1.5e-9, 2.5e-6), (metadata.PixelSizeX, metadata.PixelSizeY, metadata.Dwell));
            }
            finally
            {
                // Restores the thread's culture even if parsing throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
