/*
 * Declares the client contract for the ML web server. It covers listing training data, classes and
 * models, reading server, device and AZA configuration, and running image inference on either an
 * image file name or an in-memory Bitmap. Most members are asynchronous and return a Task. The
 * server address is exposed read-only through ServerName and ServerPortNumber, and the two license
 * checks answer synchronously.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using MLWS.Models;

namespace MLWS.Interfaces
{
    /// <summary>
    /// Client of the ML web server, as WebService implements it.
    /// </summary>
    public interface IWebService
    {
        string ServerName { get; }

        int ServerPortNumber { get; }

        Task<IList<string>> ListDataAsync(ProjectDetails projectDetails);

        Task<IList<string>> ListClassesAsync();

        /// <summary>
        /// Unlike the neighbouring list calls, this returns an array rather than an IList.
        /// </summary>
        Task<string[]> ListClassModelsAsync(string className);

        Task<IList<DeviceClass>> ListClassesWithModelsAsync();

        Task<IList<MetaDataItem>> ListMetaDataAsync(ProjectDetails projectDetails);

        Task<IList<EvalDnnItem>> EvalDnnAsync(Training training);

        Task<IList<DataItem>> GetAllDataAsync(ProjectDetails projectDetails);

        Task<DataItem> GetDataAsync(ProjectDetails projectDetails);

        Task<string> GetVersionAsync();

        Task<IList<string>> GetAvailableDevicesForInferenceAsync();

        Task<IList<string>> GetAvailablePromotedDevicesForInferenceAsync();

        Task<IList<string>> GetLogsForInferenceAsync();

        /// <summary>
        /// The string and Bitmap overloads take the same parameters apart from the image. T must
        /// implement IImageData so the result can carry the segmentation and key-point images.
        /// Defaults for optional parameters come from the declaration a call is compiled against,
        /// so a call through IWebService gets these values: empty endpoint and direction, anchor
        /// threshold 0, and null rotation, thresholds and refine range.
        /// </summary>
        Task<T> GetImageInferenceDataAsync<T>(string imageName, string model, float pixelSize,
            string genericEndpoint = "", uint anchorThreshold = 0, string direction = "", float? rotation = null,
            FeatureThresholds featureThresholds = null, float? refineRange = null)
            where T : IImageData;

        Task<T> GetImageInferenceDataAsync<T>(Bitmap bitmap, string model, float pixelSize,
            string genericEndpoint = "", uint anchorThreshold = 0, string direction = "", float? rotation = null,
            FeatureThresholds featureThresholds = null, float? refineRange = null)
            where T : IImageData;

        /// <summary>
        /// Takes the region as a DeviceLineROI argument instead of the optional parameters of the
        /// general inference call.
        /// </summary>
        Task<T> GetDeviceLineROIAsync<T>(string imageName, float pixelSize, DeviceLineROI deviceLineROI)
            where T : IImageData;

        Task<T> GetDeviceLineROIAsync<T>(Bitmap imageName, float pixelSize, DeviceLineROI deviceLineROI)
            where T : IImageData;

        /// <summary>
        /// Same shape as GetDeviceLineROIAsync, with a PlanarOrientation argument in place of the
        /// region.
        /// </summary>
        Task<T> GetPlanarOrientationAsync<T>(string imageName, float pixelSize, PlanarOrientation planarOrientation)
            where T : IImageData;

        Task<T> GetPlanarOrientationAsync<T>(Bitmap imageName, float pixelSize, PlanarOrientation planarOrientation)
            where T : IImageData;

        Task<AZAConfiguration> GetAZAConfigurationAsync();

        Task<ServerConfiguration> GetServerConfigurationAsync();

        /// <summary>
        /// Takes one trained device name; GetAllDevicesForInferenceConfigurationAsync returns the
        /// list for all of them.
        /// </summary>
        Task<TrainedDeviceConfiguration> GetDeviceForInferenceConfigurationAsync(string trainedDeviceName);

        Task<IList<TrainedDeviceConfiguration>> GetAllDevicesForInferenceConfigurationAsync();

        Task<IList<DeviceConfiguration>> GetDeviceConfigurationAsync();

        Task<string> GetLatestPromotedModelOrDefaultAsync(string className);

        /// <summary>
        /// Device line of a lamella image, from the model named.
        /// </summary>
        Task<DeviceLineResponseDto> GetDeviceLineLineAsync(Bitmap currentImage, string model,
            float pixelSize, uint anchorThreshold = 0, string direction = "", FeatureThresholds featureThresholds = null);

        /// <summary>
        /// Device line of the lamella image file, from the model named.
        /// </summary>
        Task<DeviceLineResponseDto> GetDeviceLineLineAsync(string imageName, string model,
            float pixelSize, uint anchorThreshold = 0, string direction = "", FeatureThresholds featureThresholds = null);

        /// <summary>
        /// Pose of the lamella in the image file, from the model named.
        /// </summary>
        Task<LamellaPoseDto> GetLamellaPoseAsync(string imageName, string model, float pixelSize,
            uint anchorThreshold = 0);

        /// <summary>
        /// Pose of the lamella in the image, from the model named.
        /// </summary>
        Task<LamellaPoseDto> GetLamellaPoseAsync(Bitmap image, string model, float pixelSize,
            uint anchorThreshold = 0);

        /// <summary>
        /// Returns a Task although it has no Async suffix, so callers must await it to get the
        /// bool.
        /// </summary>
        Task<bool> IsModelValidForUsage(string modelName);

        Task<List<Model>> GetAvailableModelsForInferenceAsync();

        /// <summary>
        /// Synchronous, unlike the server calls: it takes a license name and returns a bool
        /// directly.
        /// </summary>
        bool IsLicenseAvailableOnMachine(string licenseName);

        bool IsObjectDetectionLicenseAvailableOnMachine();

        Task<List<Model>> GetPromotedModelsForInferenceAsync();
    }
}
