/*
 * Gets the Bruker detector ready before X-ray collection. First it copies the BSE image size into
 * the detector image configuration. On an instance's first run it then records the detector
 * temperature as a baseline and collects one short spectrum, kept as CachedXRayHeaderInfo. Every
 * run ends by waiting until the detector is less than 3 °C above that baseline, re-enabling
 * cooling on each poll when the cooling-mode query returns "!DF 0". Timeouts during that wait or
 * during a single-spectrum measurement, and unrecognized spectrum sizes, are raised as
 * HardwareException.
 */
using System;
using System.Diagnostics;
using System.Threading;
using BrukerService.Interface.Types;

using Maps.Mineralogy.Plugin.Common.Exceptions;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;


namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class BrukerDetectorPreparation : IBrukerDetectorPreparation
    {
        /// <summary>
        /// Temperature is polled every 0.5 s; waiting more than five minutes above the limit is
        /// treated as a cooling failure.
        /// </summary>
        private readonly TimeSpan DetectorPollInterval = TimeSpan.FromMilliseconds(500);
        private readonly TimeSpan DetectorMaxWaitTime = TimeSpan.FromMinutes(5);

        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IBrukerConnectionService brukerConnectionService;
        private readonly IImageProperties imageProperties;

        /// <summary>
        /// Allowed rise above the baseline; the check is strict, so a baseline of -25 °C permits
        /// readings below -22 °C only.
        /// </summary>
        private const int DetectorTempShift = 3; //In Celsius;
        /// <summary>
        /// Read once, before the header spectrum is collected, and reused by every later wait on
        /// this instance.
        /// </summary>
        private double detectorStartTemp;

        /// <summary>
        /// Null until the first Run; later Runs on the same instance keep this spectrum and the
        /// original baseline.
        /// </summary>
        public XRaySpectrum CachedXRayHeaderInfo { get; private set; }

        public BrukerDetectorPreparation(IMineralogyLoggingService mineralogyLoggingService,
            IBrukerConnectionService brukerConnectionService, IImageProperties imageProperties)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.brukerConnectionService = brukerConnectionService;
            this.imageProperties = imageProperties;
        }

        public void Run(string bseImageFile, CancellationToken cancellationToken)
        {
            // The image configuration is set before any spectrum is measured.
            PrepareResolutions(bseImageFile);
            PrepareForXRayCollection(cancellationToken);
        }

        private void PrepareResolutions(string bseImageFile)
        {
            mineralogyLoggingService.Info("Preparing detector resolution");
            var size = imageProperties.GetImageSize(bseImageFile);
            
            // The current configuration is read only so its pixel shift and swap flags can be
            // written back unchanged with the new width and height; the other two values are
            // discarded.
            brukerConnectionService.ImageGetConfiguration(out int ffovN, out int ffovSx, out int pixShift, out bool hSwap, out bool vSwap);
            brukerConnectionService.ImageSetConfiguration(size.Width, size.Height, pixShift, hSwap, vSwap);
        }

        private void PrepareForXRayCollection(CancellationToken cancellationToken)
        {
            mineralogyLoggingService.Info("Preparing for X-ray collection");
            
            if (CachedXRayHeaderInfo is null)
            {
                // The baseline must be set before CollectSingleXRaySpectrum, because that method
                // itself waits on the temperature against this value.
                detectorStartTemp = GetDetectorTemperature();
                mineralogyLoggingService.Info("Updating cached X-ray spectrum header");
                // Header measurement time, treated as milliseconds by CollectSingleXRaySpectrum.
                double startXrayMeasurementTime = 100;
                CachedXRayHeaderInfo = CollectSingleXRaySpectrum(new XRayCoordinate {X = 0, Y = 0},
                    startXrayMeasurementTime, cancellationToken);
                mineralogyLoggingService.Info($"X-ray spectrum header updated");
            }

            WaitForDetectorTemperatureInRange(cancellationToken);
        }

        private double GetDetectorTemperature()
        {
            brukerConnectionService.GetSpectrometerParam(1, "DetectorTemperature", out double detectorTemperatureCelsius);
            return detectorTemperatureCelsius;
        }

        private void WaitForDetectorTemperatureInRange(CancellationToken cancellationToken)
        {
            mineralogyLoggingService.Info("Waiting for detector temperature to be within range.");
            var stopwatch = Stopwatch.StartNew();
            int index = 0;
            while (true)
            {
                cancellationToken.ThrowIfCancellationRequested();

                EnabledDetectorCoolingIfDisabled();
                
                var detectorTemperatureCelsius = GetDetectorTemperature();

                // Example: with a baseline of -25 °C, a reading of -23 °C is a rise of 2, under 3,
                // so the method returns; a reading of -21 °C is a rise of 4 and keeps waiting.
                if (detectorTemperatureCelsius - detectorStartTemp < DetectorTempShift)
                {
                    // index counts completed waits, so the resume message, with the time spent
                    // since the wait began, is logged only if at least one wait happened.
                    if (index > 0)
                    {
                        string naturalWordMessage =
                            "Detector temperature returned to below maximum threshold, resuming measurement. " +
                            $"DetectorTemperature = {detectorTemperatureCelsius}°C; " +
                            $"MaxDetectorTemperature = {detectorStartTemp + DetectorTempShift}°C;" +
                            $"ElapsedTimeAboveMaxTemperature = {stopwatch.Elapsed.TotalSeconds}s";
                        mineralogyLoggingService.Info(naturalWordMessage);
                    }

                    return;
                }
                
                if (index == 0)
                {
                    string message =
                        "WARNING: Detector temperature is above maximum threshold. Waiting for detector temperature to drop below threshold before resuming measurement. " +
                        $"DetectorTemperature = {detectorTemperatureCelsius}°C; " +
                        $"MaxDetectorTemperature = {detectorStartTemp + DetectorTempShift}°C";
                    mineralogyLoggingService.Info(message);
                }

                // The timeout is checked after the warning and before sleeping, so the first
                // reading never throws.
                if (stopwatch.Elapsed > DetectorMaxWaitTime)
                {
                    throw new HardwareException("X-ray detector cooling problem encountered");
                }

                Thread.Sleep(DetectorPollInterval);
                index++;
            }
        }

        private void EnabledDetectorCoolingIfDisabled()
        {
            // Only the exact reply "!DF 0" triggers "$DK 1", which the log message describes as
            // thermostat operation; the reply to that command is logged but not checked.
            string getCoolingModeResult = brukerConnectionService.SendRclCommand(1, "$DF");
            if(getCoolingModeResult == "!DF 0")
            {
                mineralogyLoggingService.Info("Detector cooling mode has changed,setting to thermostat operation...");
                string selectCoolingModeResult = brukerConnectionService.SendRclCommand(1, "$DK 1");
                mineralogyLoggingService.Info($"Set Cooling mode. CoolingModeResult = {selectCoolingModeResult}");
            }
        }

        private XRaySpectrum CollectSingleXRaySpectrum(XRayCoordinate coordinate, double xRayAcquisitionTime,
            CancellationToken cancellationToken)
        {
            mineralogyLoggingService.Info("Collecting single X-ray spectrum...");
            
            WaitForDetectorTemperatureInRange(cancellationToken); 
            
            var xRayAcquisitionTimeInMs = (int) xRayAcquisitionTime;
            // Timeout is ten times the acquisition time with a one-minute floor: the 100 ms header
            // measurement gets 60 s, while 10000 ms would get 100 s.
            var xRaySpectrumTimeOutTime = TimeSpan.FromMilliseconds(Math.Max(TimeSpan.FromMinutes(1).TotalMilliseconds,
                xRayAcquisitionTimeInMs * 10));

            brukerConnectionService.ImageSetPoint(coordinate.X, coordinate.Y);

            brukerConnectionService.StartSpectrumMeasurement(1, xRayAcquisitionTimeInMs);

            var stopwatch = new Stopwatch();
            stopwatch.Start();

            // Polls the measurement state with no delay until the spectrometer is no longer busy;
            // on timeout the measurement is stopped before the exception is thrown.
            while (true)
            {
                brukerConnectionService.GetSpectrumMeasureState(1, out bool isBusy, out _, out _);
                if (isBusy)
                {
                    if (stopwatch.Elapsed >= xRaySpectrumTimeOutTime)
                    {
                        brukerConnectionService.StopSpectrumMeasurement(1);
                        throw new HardwareException($"Spectrum live time measurement timed out");
                    }

                    continue;
                }

                break;
            }


            brukerConnectionService.ReadSpectrum(1);
            brukerConnectionService.GetSpectrum(1, out XRaySpectrum xRaySpectrum);

            // A non-zero offset from the spectrometer is kept as returned; a zero offset is filled
            // in only for the two channel counts handled below, and any other count throws.
            if (xRaySpectrum.ChannelOffset == 0)
            {
                //must be 1keV, we need to set it since for some reason brukerService.GetSpectrum does not return it.
                switch (xRaySpectrum.ChannelData.Length)
                {
                    case 2048:
                        xRaySpectrum.ChannelOffset = 48;
                        break;
                    case 4096:
                        xRaySpectrum.ChannelOffset = 96;
                        break;
                    default:
                        throw new HardwareException(
                            $"Unexpected bruker spectrum size ({xRaySpectrum.ChannelData.Length},) there is no way of knowing where the zero channel is.");
                }
            }

            return xRaySpectrum;
        }
    }
}
