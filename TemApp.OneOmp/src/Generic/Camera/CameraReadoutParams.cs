/*
 * Keeps a camera's readout settings and checks writes against what the detector allows. These
 * settings are the area and its bounds, the fixed readout area, binning and the
 * intermediate-images flag. Defaults are read once per detector name through a short-lived
 * acquisition context and kept in a static, locked cache shared by all instances. Initialize
 * copies those defaults into the protected properties, and every interface accessor wraps its work
 * in EnsureInitialized from the base model. Frame rate is not offered; its members throw
 * NotImplementedException.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.Generic.Camera
{
    public class CameraReadoutParams : InitializableModel, ICameraReadoutParams
    {
        /// <summary>
        /// Format string for NotImplementedException messages; {0} receives the name of the member
        /// the detector cannot serve.
        /// </summary>
        private const string NotSupported = "{0} not supported by IOM.";

        protected IIomCameraDetector IomCameraDetector { get; }
        protected Rectangle Area { get; set; }
        protected CameraReadoutArea FixedReadoutArea { get; set; }
        protected Rectangle MaxArea { get; set; }
        protected IResolution[] SupportedBinnings { get; set; }
        protected BinningMode[] SupportedBinningModes { get; set; }
        protected IResolution Binning { get; set; }
        protected bool IntermediateImages { get; set; }

        public CameraReadoutParams(IIomCameraDetector iomCameraDetector)
        {
            IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));
        }

        protected override void Initialize()
        {
            var cached = GetCachedDefaults();
            Area = cached.Area;
            FixedReadoutArea = cached.FixedReadoutArea;
            MaxArea = cached.MaxArea;
            SupportedBinningModes = cached.SupportedBinningModes;
            // Binnings are rebuilt as new Resolution objects, so the instance holds its own
            // binning objects rather than those in the shared cache entry.
            SupportedBinnings = cached.SupportedBinnings
                .Select(b => new Resolution(b.X, b.Y))
                .Cast<IResolution>()
                .ToArray();
            Binning = new Resolution(cached.Binning.X, cached.Binning.Y);
        }

        private DefaultSettings GetCachedDefaults()
        {
            // Locking the static dictionary makes lookup and insert one step, so two instances for
            // the same detector name cannot both create a context and both call Add, which would
            // throw on the duplicate key.
            lock (CachedDefaults)
            {
                if (CachedDefaults.TryGetValue(IomCameraDetector.Name, out var existing))
                {
                    return existing;
                }

                // Single-acquisition mode is used only to obtain a context whose properties give
                // the defaults; both wrappers are disposed when the block ends, after the values
                // are copied out.
                using (var cameraAcquisitionMode = IomCameraDetector.CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
                using (var cameraContext = IomCameraDetector.CreateCameraContext(cameraAcquisitionMode.Object))
                {
                    existing = new DefaultSettings
                    {
                        Area = cameraContext.Object.ReadoutArea,
                        FixedReadoutArea = cameraContext.Object.FixedReadoutArea,
                        MaxArea = cameraContext.Object.MaximumReadOutArea,
                        SupportedBinnings = cameraContext.Object.SupportedBinnings,
                        SupportedBinningModes = cameraContext.Object.SupportedBinningModes,
                        Binning = cameraContext.Object.PixelBinning,
                    };

                    CachedDefaults.Add(IomCameraDetector.Name, existing);

                    return existing;
                }
            }
        }

        private class DefaultSettings
        {
            public Rectangle Area { get; set; }
            public CameraReadoutArea FixedReadoutArea { get; set; }
            public Rectangle MaxArea { get; set; }
            public IResolution[] SupportedBinnings { get; set; }
            public BinningMode[] SupportedBinningModes { get; set; }
            public IResolution Binning { get; set; }
        }

        #region ICameraReadoutParams

        Rectangle ICameraReadoutParams.Area
        {
            get => EnsureInitialized(() => Area);
            set => EnsureInitialized(() =>
            {
                // Rectangle.Contains needs the whole value inside MaxArea: with MaxArea (0, 0,
                // 4096, 4096), (0, 0, 2048, 2048) passes, while (3000, 0, 2048, 2048) ends at 5048
                // and is rejected.
                if (!MaxArea.Contains(value))
                {
                    throw new CameraAcqParamsException($"Selected CCD area not supported '{value}'");
                }

                Area = value;
            });
        }

        CameraReadoutArea ICameraReadoutParams.FixedReadoutArea
        {
            get => EnsureInitialized(() => FixedReadoutArea);
            set => EnsureInitialized(() => FixedReadoutArea = value);
        }

        Rectangle ICameraReadoutParams.MaxArea => EnsureInitialized(() => MaxArea);

        IList<IResolution> ICameraReadoutParams.SupportedBinnings => EnsureInitialized(() =>
        {
            var binnings = SupportedBinnings.ToReadOnlyCopy();

            // An empty binning list is reported as NotImplementedException, the same way as the
            // frame-rate members.
            if (!binnings.Any())
            {
                throw new NotImplementedException(NotSupported.FormatInvariant(nameof(ICameraReadoutParams.SupportedBinnings)));
            }

            return binnings;
        });

        IList<double> ICameraReadoutParams.SupportedFrameRates => throw new NotImplementedException(NotSupported.FormatInvariant(nameof(ICameraReadoutParams.SupportedFrameRates)));

        double ICameraReadoutParams.FrameRate
        {
            get => throw new NotImplementedException(NotSupported.FormatInvariant(nameof(ICameraReadoutParams.FrameRate)));
            set => throw new NotImplementedException(NotSupported.FormatInvariant(nameof(ICameraReadoutParams.FrameRate)));
        }

        IList<BinningMode> ICameraReadoutParams.SupportedBinningModes => EnsureInitialized(() => SupportedBinningModes.ToReadOnlyCopy());

        IResolution ICameraReadoutParams.Binning
        {
            get => EnsureInitialized(() => Binning);
            set => EnsureInitialized(() =>
            {
                // Relies on IResolution.Equals, so value must equal one of the binnings read at
                // initialization; otherwise CameraAcqParamsException is thrown and Binning keeps
                // its old value.
                if (!SupportedBinnings.Any(s => s.Equals(value)))
                {
                    throw new CameraAcqParamsException($"Binning value not supported '{value}'.");
                }

                Binning = value;
            });
        }

        bool ICameraReadoutParams.IntermediateImages
        {
            get => EnsureInitialized(() => IntermediateImages);
            set => EnsureInitialized(() => IntermediateImages = value);
        }

        /// <summary>
        /// Static, so defaults read for one detector name serve every later instance with that name
        /// in the process.
        /// </summary>
        private static Dictionary<string, DefaultSettings> CachedDefaults { get; } = new Dictionary<string, DefaultSettings>();

        #endregion
    }
}
