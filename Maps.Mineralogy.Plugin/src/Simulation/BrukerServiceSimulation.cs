/*
 * Implements IBrukerService without hardware. Spectrum queries return a randomly chosen element
 * reference spectrum, taken from meltetraDatabaseService and converted to XRaySpectrum.
 * Configuration queries return fixed values, and most control calls do nothing. The constructor
 * blocks for five seconds. StartPointListMeasurementEx returns one spectrum per coordinate and,
 * when the setting is on, sleeps for the total dwell time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using BrukerService.Interface;
using BrukerService.Interface.Types;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Services.Interfaces;


namespace Maps.Mineralogy.Plugin.Simulation
{
    public class BrukerServiceSimulation : IBrukerService, IDisposable
    {
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        /// <summary>
        /// Loaded once in the constructor and shared by every MockSpectrum call. An empty array
        /// makes rand.Next(0) return 0, and indexing then throws IndexOutOfRangeException.
        /// </summary>
        private Rendario.Applications.SelveLix.BasicTypes.Models.ElementReferenceSpectrum[] elementalSpectra;
        /// <summary>
        /// A single unseeded instance, so the sequence of chosen spectra differs between runs.
        /// </summary>
        private Random rand = new Random();
        

        /// <summary>
        /// Initializes a new instance of the <see cref="BrukerServiceSimulation"/> class.
        /// Sets up the simulation with a MELTETRA database ad and settings service.
        /// </summary>
        public BrukerServiceSimulation(IMeltetraDatabaseService meltetraDatabaseService, IMineralogyPluginSettingsService mineralogyPluginSettingsService)
        {
            // Settings are read on each call, not cached, so changes to the detector type or the
            // dwell flag take effect on the next call.
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            //use the XFlash spectra because they are realistic 
            this.elementalSpectra = meltetraDatabaseService.GetXRayDetectorModelElementReferenceSpectra("XFlash 6 Series");
            
            //Add a 5 sec delay to simulate bruker detector prep
            Thread.Sleep(5000);
        }

        /// <summary>
        /// Returns a fake bruker spectrum
        /// </summary>
        /// <returns></returns>
        private XRaySpectrum MockSpectrum()
        {
            // Next(n) returns a value from 0 to n-1, so any loaded reference spectrum can be
            // chosen.
            var spectra = elementalSpectra[rand.Next(elementalSpectra.Length)];
            // Both linear terms take the energy per channel. Real and live time are rounded up to
            // whole numbers, with a null value treated as 1. For example, a live time of 0.3 gives
            // 1. Each channel count is cast to int.
            var spec = new XRaySpectrum
            {
                CalibrationAbs = 1,
                CalibrationLin = spectra.EnergyPerChannelKeV,
                SigmaAbs = 1,
                SigmaLin = spectra.EnergyPerChannelKeV,
                RealTime = (int)Math.Ceiling(spectra.RealTime ?? 1d),
                LifeTime = (int)Math.Ceiling(spectra.LiveTime ?? 1d),
                ChannelData = spectra.ChannelCounts.Select(x => (int)x).ToArray(),
                ChannelOffset = 96
            };

            return spec;
        }

        /// <summary>
        /// Closes the client. Does nothing in the simulation.
        /// </summary>
        public void CloseClient()
        {
        }

        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        public string GetDetectorType()
        {
            // Reports the description of the detector type configured in settings, not anything
            // read from a device.
            return mineralogyPluginSettingsService.Settings.BrukerDetectorType.GetDescription();
        }

        /// <summary>
        /// The index is ignored, and each call returns a freshly chosen random spectrum.
        /// </summary>
        public void GetPointListSpectrum(int index, out XRaySpectrum spectrum)
        {
            spectrum = this.MockSpectrum();
        }

        public void GetSpectrometerConfiguration(int SPU, out uint maxEnergy, out uint pulseThroughput)
        {
            // Fixed values, whatever SPU is passed.
            maxEnergy = 20;
            pulseThroughput = 0;
        }

        public void GetSpectrometerParam(int SPU, string name, out double value)
        {
            value = 20;
        }

        public void GetSpectrometerParams(int SPU, out string spectrometerParameters)
        {
            spectrometerParameters = "";
        }

        public void GetSpectrum(int index, out XRaySpectrum spectrum)
        {
            spectrum = this.MockSpectrum();
        }

        public void GetSpectrumMeasureState(int SPU, out bool running, out double state, out double pulseRate)
        {
            // Always reports a stopped measurement with state 100.
            running = false;
            state = 100;
            pulseRate = 1;
        }

        public void HyMapSaveToFile(string fileName)
        {

        }

        public void HyMapStart(int SPU, int PixelTime, int RealTime)
        {

        }

        public void HyMapStop(bool WaitForFrameEnd)
        {

        }

        public void ImageAcquireImage(int channel, bool showProgress, out ImageStream image, out ImageInfo imageInfo)
        {
            image = new ImageStream();
            imageInfo = new ImageInfo();
        }

        public void ImageGetConfiguration(out int width, out int height, out int dwellTimeMicroseconds, out bool channel1Enabled, out bool channel2Enabled)
        {
            // Fixed 100 by 100 configuration, whatever was set.
            width = 100;
            height = 100;
            dwellTimeMicroseconds = 1;
            channel1Enabled = true;
            channel2Enabled = true;
        }

        public void ImageSetConfiguration(int width, int height, int dwellTimeMicroseconds, bool channel1Enabled, bool channel2Enabled)
        {
            channel2Enabled = true;
        }

        public void ImageSetPoint(int x, int y)
        {

        }

        public void OpenClient(string server, string username, string password, bool startNew, bool showGui)
        {
            showGui = false;
        }

        public string QueryServers()
        {
            return "";
        }

        public void ReadSpectrum(int SPU)
        {

        }

        public string SendRclCommand(int SPU, string command)
        {
            return "";
        }

        public void StartPointListMeasurement(int SPU, int segmentCount, XRayCoordinate[] xRayCoordinates, int collectionTimeMilliseconds)
        {

        }

        /// <summary>
        /// The list length equals the coordinate count, so an empty array yields an empty list.
        /// Only the coordinate count is used, not the coordinate values.
        /// </summary>
        public List<XRaySpectrum> StartPointListMeasurementEx(int SPU, int segmentCount, XRayCoordinate[] xrayCoordinates, int collectionTimeMilliseconds)
        {
            var result = new List<XRaySpectrum>();
            foreach (var i in Enumerable.Range(0, xrayCoordinates.Length))
            {
                var spec = this.MockSpectrum();
                result.Add(spec);
            }

            if (mineralogyPluginSettingsService.Settings.SimulateBrukerEdsDwellTime)
            {
                // The sleep is the per-point time multiplied by the point count. For example, 50
                // ms for 200 coordinates blocks for 10000 ms.
                Thread.Sleep(collectionTimeMilliseconds * xrayCoordinates.Length);
            }

            return result;
        }

        public void StartSpectrumLifeTimeMeasurement(int SPU, int liveTime)
        {

        }

        public void StartSpectrumMeasurement(int SPU, int realTime)
        {

        }

        public void StopSpectrumMeasurement(int SPU)
        {

        }

        public void TestConnection()
        {

        }
    }

}
