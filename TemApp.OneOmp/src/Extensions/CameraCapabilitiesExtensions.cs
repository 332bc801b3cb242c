using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Omp.Shared.DMP;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.Core.Utilities.Interfaces;
using ILogMessage=Rendario.Applications.Common.Logging.ILogMessage;
using LogMessage=Rendario.Applications.Common.Logging.LogMessage;

namespace TemApp.OneOmp.Extensions
{
    public static class CameraCapabilitiesExtensions
    {
        /// <summary>
        /// All toggles live in one config section; every per-camera toggle is also gated by the
        /// "Enabled" key in it.
        /// </summary>
        private const string FeatureToggleSection = "CameraCapabilities/FeatureToggles";
        private const string FeatureToggleEnabledKey = "Enabled";
        private const string FeatureToggleEnableFromTemServerVersionKey = "EnableFromTemServerVersion";
        private const string FeatureToggleEnableFalconKey = "EnableFalcon";
        private const string FeatureToggleEnableCetaKey = "EnableCeta";
        private const string FeatureToggleEnableBioQuantumKey = "EnableBioQuantum";
        private const string FeatureToggleEnableOneViewKey = "EnableOneView";

        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(CameraCapabilitiesExtensions));

        /// <summary>
        /// Checks if capabilities is enabled in the app.config.
        /// By default it is disabled.
        /// </summary>
        /// <param name="configHelper"></param>
        /// <returns></returns>
        public static bool IsCapFeatureEnabled(this IConfigHelper configHelper)
        {
            return configHelper.GetBoolFromConfig(FeatureToggleSection, FeatureToggleEnabledKey).GetValueOrDefault();
        }

        /// <summary>
        /// Checks if capabilities is enabled in the app.config with respect to the given TEM-server version.
        /// By default it is disabled and the version check will always be ignored.
        /// If the section or key "EnableFromTemServerVersion" is not specified, we enable regardless of the temServerVersion.
        /// </summary>
        /// <param name="configHelper"></param>
        /// <param name="temServerVersion"></param>
        /// <returns></returns>
        public static bool IsCapFeatureEnabledForTemServerVersion(this IConfigHelper configHelper, Version temServerVersion)
        {
            // The global toggle wins: when it is off, the version entry is never read.
            if (!configHelper.IsCapFeatureEnabled())
            {
                return false;
            }

            string strVersion = configHelper.GetStringFromConfig(FeatureToggleSection, FeatureToggleEnableFromTemServerVersionKey);
            // A missing or unparsable version enables the feature for every server version;
            // otherwise it is enabled from that version on, e.g. entry 7.2 enables 7.2 and 7.10
            // but not 7.1.
            return !Version.TryParse(strVersion, out Version enableVersion) || temServerVersion >= enableVersion;
        }

        /// <summary>
        /// Checks if falcon is enabled in the app.config.
        /// By default it is disabled.
        /// </summary>
        /// <returns></returns>
        public static bool IsCapFalconFeatureEnabled(this IConfigHelper configHelper)
        {
            // Both the global toggle and the camera toggle must be true; either missing counts as
            // false.
            return configHelper.IsCapFeatureEnabled() && configHelper
                .GetBoolFromConfig(FeatureToggleSection, FeatureToggleEnableFalconKey).GetValueOrDefault();
        }

        /// <summary>
        /// Checks if ceta is enabled in the app.config.
        /// By default it is disabled.
        /// </summary>
        /// <param name="configHelper"></param>
        /// <returns></returns>
        public static bool IsCapCetaFeatureEnabled(this IConfigHelper configHelper)
        {
            return configHelper.IsCapFeatureEnabled() && configHelper
                .GetBoolFromConfig(FeatureToggleSection, FeatureToggleEnableCetaKey).GetValueOrDefault();
        }

        /// <summary>
        /// Checks if BioQuantum is enabled in the app.config.
        /// By default it is disabled.
        /// </summary>
        /// <param name="configHelper"></param>
        /// <returns></returns>
        public static bool IsCapBioQuantumFeatureEnabled(this IConfigHelper configHelper)
        {
            return configHelper.IsCapFeatureEnabled() && configHelper
                .GetBoolFromConfig(FeatureToggleSection, FeatureToggleEnableBioQuantumKey).GetValueOrDefault();
        }

        /// <summary>
        /// Checks if OneView is enabled in the app.config.
        /// By default it is disabled.
        /// </summary>
        /// <param name="configHelper"></param>
        /// <returns></returns>
        public static bool IsCapOneViewFeatureEnabled(this IConfigHelper configHelper)
        {
            return configHelper.IsCapFeatureEnabled() && configHelper
                .GetBoolFromConfig(FeatureToggleSection, FeatureToggleEnableOneViewKey).GetValueOrDefault();
        }

        /// <summary>
        /// Converts a <see cref="CapAcquisitionMode"/> to its corresponding <see cref="CameraAcquisitionMode"/>.
        /// <para>
        /// Supported modes: 
        /// <see cref="CapAcquisitionMode.SingleAcquisition"/>, 
        /// <see cref="CapAcquisitionMode.ContinuousAcquisition"/>, 
        /// <see cref="CapAcquisitionMode.DoseFractionPreview"/>, 
        /// <see cref="CapAcquisitionMode.DoseFractionRecording"/>.
        /// </para>
        /// </summary>
        /// <param name="capAcquisitionMode"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static CameraAcquisitionMode ToCameraAcquisitionMode(this CapAcquisitionMode capAcquisitionMode)
        {
            // Both dose-fraction modes are single acquisitions at the camera level; they differ
            // only in how fractions are handled afterwards.
            switch (capAcquisitionMode)
            {
                case CapAcquisitionMode.SingleAcquisition:
                case CapAcquisitionMode.DoseFractionRecording:
                case CapAcquisitionMode.DoseFractionPreview:
                    return CameraAcquisitionMode.SingleAcquisition;
                case CapAcquisitionMode.ContinuousAcquisition:
                    return CameraAcquisitionMode.ContinuousAcquisition;
                default:
                    // Any newly added CapAcquisitionMode member throws here until it is mapped.
                    throw new ArgumentOutOfRangeException(nameof(capAcquisitionMode), capAcquisitionMode, null);
            }
        }

        /// <summary>
        /// Preview only matters when intermediate images are read out; without them the result is
        /// always SingleAcquisition, whatever isPreview says.
        /// </summary>
        public static CapAcquisitionMode GetCapAcquisitionMode(this ICameraAcqParams acqParams, bool isPreview=false)
        {
            if (isPreview && acqParams.Readout.IntermediateImages)
            {
                return CapAcquisitionMode.DoseFractionPreview;
            }
            if (!acqParams.Readout.IntermediateImages)
            {
                return CapAcquisitionMode.SingleAcquisition;
            }
            else
            {
                return CapAcquisitionMode.DoseFractionRecording;
            }
        }

        /// <summary>
        /// Registers a fraction file to the DMP and returns a task wrapping the next awaiting of the offloading of
        /// the file on successful registration.
        /// <para/>
        /// The returned outer task waits for the offloading and returns the registration of the file on the DMP as inner task.
        /// If the acquisition was not processed individually, but with the output to file, there can occur more
        /// than one fractions files. <paramref name="fileNamePrefixWithImageTypePostFix"/> is used to filter them.
        /// There must be exactly one or no file containing <paramref name="fileNamePrefixWithImageTypePostFix"/>
        /// and the file extension given as <paramref name="fractionatingParams"/>. The given
        /// <paramref name="sharedCameraAcquisitionMode"/> is kept alive until the offloading has finished.
        /// </summary>
        /// <param name="sharedCameraAcquisitionMode">
        /// The <see cref="CapAcquisitionMode"/> for calling mode related methods.
        /// E.g. a DoseFractionRecording returned class for registering dose fraction files..
        /// </param>
        /// <param name="handler">The offloading handler for registering the file.</param>
        /// <param name="fractionatingParams">The acquisition parameters for recorded fractions.</param>
        /// <param name="cameraId">The registered id of the camera.</param>
        /// <param name="rootStoragePath">The root path where to find the fraction file from the root of IOM server.</param>
        /// <param name="fileNamePrefixWithImageTypePostFix">
        /// The file name prefix. Appends for the different image types the post fixes given in
        /// <see cref="GenericsUtils.SuffixByType"/>.
        /// </param>
        public static Task<Task<OffloadResult>> RegisterFractionsFileAsync(
            this ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode,
            IOffloadingHandler handler, 
            IFractionatingParams fractionatingParams, 
            string cameraId, 
            string rootStoragePath,
            string fileNamePrefixWithImageTypePostFix)
        {
            // Both casts below rely on this check, so it must stay ahead of them.
            if (!(fractionatingParams.FractionStorageParameters is IDMPImageStorageParameters))
            {
                throw new ArgumentException($"{nameof(fractionatingParams)} should implement {nameof(IDMPImageStorageParameters)}");
            }

            if (string.IsNullOrEmpty(rootStoragePath))
            {
                throw new ArgumentException("RootStoragePath is not valid");
            }

            // Adds a reference that the continuation releases in its using block, keeping the
            // acquisition mode alive until offloading ends; the argument checks run first so a
            // throw there leaves no reference behind.
            sharedCameraAcquisitionMode.AddMe();
            string acquisitionRunId = ((IDMPImageStorageParameters) fractionatingParams.FractionStorageParameters).AcquisitionRunId;
            bool registerAtDMP = ((IDMPImageStorageParameters) fractionatingParams.FractionStorageParameters).RegisterAtDMP;
            string fileNamePrefix = fractionatingParams.FractionStorageParameters.FileNamePrefix;
            ImageFileFormat fileFormat = fractionatingParams.FractionStorageParameters.FileFormat;
            return sharedCameraAcquisitionMode.Object.AcquisitionControl.WaitForOffloadingFinishedAsync(fileNamePrefixWithImageTypePostFix).ContinueWith(
                x =>
                {
                    // Disposing here releases the reference taken by AddMe, also on the throwing
                    // paths below.
                    using (sharedCameraAcquisitionMode)
                    {

                    // A faulted or canceled offload, or a failed result, throws inside the
                    // continuation, so the outer task faults instead of returning an inner task.
                    Result okay = x.CheckOffloadResult();
                        if (!okay.Succeeded)
                        {
                            throw new InvalidOperationException(okay.Message);
                        }

                        // Only reached when x.Result exists and succeeded, because
                        // CheckOffloadResult has ruled out faults and failures.
                        Result<string> fileNameResult = x.Result.Value.GetRelativeFileName(fileNamePrefixWithImageTypePostFix, fileFormat);

                        if (!fileNameResult.Succeeded)
                        {
                            throw new InvalidOperationException(fileNameResult.Message);
                        }

                        string fileToRegister = Path.Combine(rootStoragePath, fileNameResult.Value);
                        // EER fractionation is registered as its own image type; every other
                        // fractionation type counts as an uncorrected detector image.
                        OffloadImageType imageType = fractionatingParams.FractionationType is IEerFractionation
                            ? OffloadImageType.Eer
                            : OffloadImageType.UncorrectedDetectorImage;
                        return handler.RegisterFile(
                                fileNamePrefix,
                                fileNamePrefixWithImageTypePostFix, // required: filename prefix for array count detection
                                acquisitionRunId,
                                cameraId,
                                imageType,
                                fileToRegister,
                                targetRelativeFileName: fileNameResult.Value, // for fraction file requires
                                registerAtDMP: registerAtDMP);
                    }
                });
        }

        private static Result CheckOffloadResult(this Task<Result<string[]>> offloadTask)
        {
            string message = null;
            // Exception is null for a canceled task, hence the fallback text.
            if (offloadTask.IsFaulted || offloadTask.IsCanceled)
            {
                message = $"Offloading via IOM failed ({offloadTask.Exception?.Message ?? "Unknown reason"})";
            }
            else if (!offloadTask.Result.Succeeded)
            {
                message = $"Offloading via IOM failed ({offloadTask.Result.Message})";
            }
            else
            {
                return Result.Ok();
            }

            return Result.Failed(message);
        }

        private static Result<string> GetRelativeFileName(this string[] outputFiles, string fileNamePrefix, ImageFileFormat fileFormat)
        {
            // Matching is a case-insensitive substring test, so a name like "run1_x.mrc" also
            // matches "prefix_run1_x.mrc"; the first match wins.
            string expectedFile = fileNamePrefix + fileFormat.ToFileExtension();

            string result = outputFiles?.FirstOrDefault(y => y.ContainsIgnoreCase(expectedFile));
            if (!string.IsNullOrEmpty(result))
            {
                return Result.Ok(result);
            }

            // Reached as well when outputFiles is null.
            string msg = $"{expectedFile} is not part of saved output files: {outputFiles.ToDelimitedString(", ")}.";
            Log.Developer1.Error(msg);
            return Result.Failed<string>(msg);
        }
    }
}
