using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Media.Imaging;
using MLWS.Extensions;
using MLWS.Interfaces;
using MLWS.Licensing;
using MLWS.Models;
using Newtonsoft.Json;
using static MLWS.DiagnosticsConfig;

namespace MLWS
{
    /// <summary>
    /// Client for the ML web server. Each instance owns one HttpClient whose default headers are
    /// set once in the constructor, so every request made through it carries the Accept, Keep-Alive
    /// and, when licensed, the licence header.
    /// </summary>
    public class WebService : IWebService
    {
        /// <summary>
        /// Passed in or created here. Its DefaultRequestHeaders are changed in the constructor, so
        /// a shared client passed in is changed for every other user of it too.
        /// </summary>
        private readonly HttpClient _httpClient;
        private ILicenseChecker _licenseChecker;
        private const string _licenseHeaderKey = "Licenses";
        private const string _objectDetectionIdentifier = "object-detection";
        private const string _objDetectionOutputType = "boxes";

        /// <summary>
        /// This constructor is deprecated, please use the overload with integer port number instead.
        /// This would throw an exception with a port number which could not be cast to an integer.
        /// </summary>
        /// <param name="serverName">IP address of the machine running the web server</param>
        /// <param name="serverPort">Port number the ML webserver listens on</param>
        [Obsolete(
            "This constructor is deprecated, please use the overload with integer port number instead. This would throw an exception with a port number which could not be cast to an integer.")]
        public WebService(string serverName, long serverPort)
            : this(serverName, (int) serverPort)
        {
        }

        /// <summary>
        /// Extensions are compared case-insensitively in ValidateImage, so ".TIF" is accepted as
        /// well. The check looks only at the file name and never at the file contents.
        /// </summary>
        private readonly IList<string> _validImageExtensions = new[]
        {
            ".bmp",
            ".tif",
            ".png",
            ".tiff",
            ".jpg",
            ".jpeg"
        };

        /// <summary>
        /// Constructor for web service
        /// </summary>
        /// <param name="serverName">IP address of the machine running the web server</param>
        /// <param name="serverPort">Port number the ML webserver listens on</param>
        /// <param name="httpClient">Client to be used for calling web server - should typically only be used for testing</param>
        public WebService(string serverName, int serverPort, HttpClient httpClient = null)
        {
            ServerName = serverName;
            ServerPortNumber = serverPort;
            _httpClient = httpClient ?? new HttpClient();
            // Clear before adding so that a passed-in client does not end up with a second Accept
            // value.
            _httpClient.DefaultRequestHeaders.Accept.Clear();
            _httpClient.DefaultRequestHeaders.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

            // Clear before adding, for the same reason as the Accept header above.
            _httpClient.DefaultRequestHeaders.Connection.Clear();

            _httpClient.DefaultRequestHeaders.Connection.Add("Keep-Alive");
            // Asks the server to hold idle connections for 600 seconds, so long inference calls
            // can reuse the same connection.
            _httpClient.DefaultRequestHeaders.Add("Keep-Alive", "timeout=600");
            // The licence checker must be assigned before CheckLicenseAndAddHeaders runs, because
            // that method reads it.
            _licenseChecker = new LicenseChecker();
            // The licence header is added only once, here. A licence installed after construction
            // is not sent until a new WebService is created.
            CheckLicenseAndAddHeaders();
        }

        /// <summary>
        /// Get the server hostname or IP address
        /// </summary>
        public string ServerName { get; internal set; }

        /// <summary>
        /// [Obsolete] Get the server port number
        /// This property is dereferenced and will not wok with new ML web server
        /// </summary>
        [Obsolete("ServerPort is deprecated, please use ServerPortNumber instead.")]
        public long ServerPort => ServerPortNumber;

        /// <summary>
        /// Get the server port number
        /// </summary>
        public int ServerPortNumber { get; internal set; }

        /// <summary>
        /// Shared GET path. The HttpContent built by BuildUriAndContent is discarded, so only the
        /// query string carries parameters.
        /// </summary>
        private async Task<T> GetDataAsync<T>(Enum apiEnum, Training training = null,
            ProjectDetails projectDetails = null, DeviceConfiguration device = null)
        {
            var uri = BuildUriAndContent(apiEnum, training, projectDetails, device, out var content);
            return await this.RequestJsonDataAsync<T>(uri);
        }

        /// <summary>
        /// Get a list from the server containing the name of image files in the training collection.
        /// </summary>
        /// <param name="projectDetails">Details of the project.</param>
        /// <returns>List containing training image information.</returns>
        public async Task<IList<string>> ListDataAsync(ProjectDetails projectDetails)
        {
            // Returns the Images list of the response as it is, which may be null if the server
            // omits it.
            var data = await GetDataAsync<Data>(TrainApiEnum.ListData, null, projectDetails);
            return data.Images;
        }

        /// <summary>
        /// Get a list from the Web service containing the class of models available to the training collection.
        /// </summary>
        /// <returns>List containing model names.</returns>
        public async Task<IList<string>> ListClassesAsync()
        {
            var dataResponse = await GetDataAsync<Models.Data>(TrainApiEnum.ListClasses);
            return dataResponse.Images;
        }

        /// <summary>
        /// Get a list from the Web service containing the models available to the training collection.
        /// </summary>
        /// <param name="className">The AutoTEM class name for which to request a list of models.</param>
        /// <returns>List containing model names.</returns>
        public async Task<string[]> ListClassModelsAsync(string className)
        {
            // Throws ArgumentNullException for null. An empty string passes here but adds no
            // class_name parameter.
            EnsureParameterNotNull(className, nameof(className));
            var projectDetails = new ProjectDetails {ClassName = className};
            var uri = CreateUriFromDeviceConfigAndProjectDetails(TrainApiEnum.ListClassModels, projectDetails);

            var models = await this.RequestJsonDataAsync<ClassModelsList>(uri);
            return models.Models;
        }

        /// <summary>
        /// Get a list from the Web service containing the available classes and their associated models available to the training collection.
        /// </summary>
        /// <returns>List containing classes and their model names.</returns>
        public async Task<IList<DeviceClass>> ListClassesWithModelsAsync()
        {
            var uri = CreateUriWithQueryParameters(TrainApiEnum.ListClassesAndModels);
            var response = await _httpClient.GetAsync(uri).ConfigureAwait(false);
            var jsonResponse = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync()
                .ConfigureAwait(false);
            // Throws NullReferenceException below if the server returns JSON null, or a class
            // whose Models list is null.
            var listOfClasses = JsonConvert.DeserializeObject<IList<DeviceClass>>(jsonResponse);
            foreach (var deviceClass in listOfClasses)
            {
                foreach (var deviceClassModel in deviceClass.Models)
                {
                    // Links each model back to its parent class, so callers can reach the class
                    // from a model alone.
                    deviceClassModel.DeviceClass = deviceClass;
                }
            }

            return listOfClasses;
        }


        /// <summary>
        /// Get a JSON list of available images for all image collections.
        /// </summary>
        /// <returns>List containing image collection meta data</returns>
        public async Task<IList<MetaDataItem>> ListMetaDataAsync(ProjectDetails projectDetails)
        {
            var data = await GetDataAsync<Data>(TrainApiEnum.ListMetaData, null, projectDetails);
            return data.MetaDataList;
        }

        /// <summary>
        /// Get a list from the server containing the DNN loss of the model in each epoch.
        /// </summary>
        /// <param name="training">Training configuration.</param>
        /// <returns>List containing information about the DNN training.</returns>
        public async Task<IList<EvalDnnItem>> EvalDnnAsync(Training training)
        {
            // Uses the ListMetaData endpoint with no project details. The training argument is
            // passed on but does not reach the URI.
            var data = await GetDataAsync<Data>(TrainApiEnum.ListMetaData, training);
            return data.EvalDnn;
        }

        /// <summary>
        /// Get a list of all images and associate data from the server.
        /// </summary>
        /// <param name="projectDetails">Details of the project.</param>
        /// <returns>List containing image collection with all images and associate data from the same file.</returns>
        public async Task<IList<DataItem>> GetAllDataAsync(ProjectDetails projectDetails)
        {
            var dataList = await GetDataAsync<DataList>(TrainApiEnum.GetAllData, null, projectDetails);
            return dataList.ImageList;
        }


        /// <summary>
        /// Get a random training image from the server.
        /// </summary>
        /// <param name="projectDetails">Details of the project.</param>
        /// <returns>A training image.</returns>
        public async Task<DataItem> GetDataAsync(ProjectDetails projectDetails)
        {
            var data = await GetDataAsync<Data>(TrainApiEnum.GetData, null, projectDetails);

            // Each of the three images is null when its base64 field is null or empty, so callers
            // must handle missing images.
            var image = Base64ToImage(data.ImageBase64);
            var segmentationImage = Base64ToImage(data.SegmentationImageBase64);
            var keyPointImage = Base64ToImage(data.KeyPointImageBase64);

            return new DataItem
            {
                Image = image,
                SegmentationImage = segmentationImage,
                KeyPointImage = keyPointImage,
                UserTag = data.UserTag
            };
        }

        /// <summary>
        /// Prefers the server's ErrorMessage header over the generic status error. Multiple header
        /// values are joined with ", ".
        /// </summary>
        private void EnsureSuccessfulResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                if (response.Headers.Any(x => x.Key == "ErrorMessage"))
                {
                    var header = response.Headers.First(h => h.Key == "ErrorMessage").Value;
                    throw new HttpRequestException(string.Join(", ", header));
                }

                // Throws HttpRequestException carrying the status code when no ErrorMessage header
                // is present.
                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when the body deserialises to null, for example the
        /// literal "null".
        /// </summary>
        private async Task<T> RequestJsonDataAsync<T>(string uri)
        {
            var response = await _httpClient.GetAsync(uri);
            EnsureSuccessfulResponse(response);
            var jsonResponse = await response.Content.ReadAsStringAsync();
            return GetDataFromJson<T>(jsonResponse);
        }

        /// <summary>
        /// Get the server version the client is talking to
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetVersionAsync()
        {
            var uri = CreateUriWithQueryParameters(TrainApiEnum.Version);
            var response = await _httpClient.GetAsync(uri);
            EnsureSuccessfulResponse(response);

            var jsonResponse = await response.Content.ReadAsStringAsync();
            var version = JsonConvert.DeserializeObject<VersionInformation>(jsonResponse);
            return version.Version;
        }

        /// <summary>
        /// Get a list of available compute devices for inference
        /// </summary>
        /// <returns>List of device names</returns>
        public async Task<IList<string>> GetAvailableDevicesForInferenceAsync()
        {
            // The response body is expected to be a plain JSON array of device names.
            return await GetDataAsync<IList<string>>(ApiEnum.AvailableDevices);
        }

        public async Task<IList<string>> GetAvailablePromotedDevicesForInferenceAsync()
        {
            return await GetDataAsync<IList<string>>(ApiEnum.AvailablePromotedDevices);
        }

        /// <summary>
        /// Get log messages for the last classification run 
        /// </summary>
        public async Task<IList<string>> GetLogsForInferenceAsync()
        {
            var data = await GetDataAsync<Data>(ApiEnum.Logs);
            return data.Logs;
        }

        /// <summary>
        /// Request classification on an image identified by it's filename.
        /// </summary>
        /// <typeparam name="T">Expected parsable return type containing the model specific outputs</typeparam>
        /// <param name="imageName">Absolut path and filename of image</param>
        /// <param name="model">Name of model to run see <code>GetAvailableModelsForInferenceAsync</code> for a list of supported names</param>
        /// <param name="pixelSize">Pixel size of image in nanometers (nm)</param>
        /// <param name="genericEndpoint">Name of endpoint to create request to a specific model which is not a named endpoint.</param>
        /// <param name="anchorThreshold">A percentage of the expected cross-correlation peak to accept the peak as an anchor in the ROI Matching</param>
        /// <param name="direction">Direction to search for the closest anchor point. Supported are Up, Down, Left, Right, All. Does not support All along the y-axis.</param>
        /// <param name="rotation">Rotation angle used to start the initial anchor search in degrees.</param>
        /// <param name="featureThresholds">Feature thresholds allows you to specify the detection threshold to be used for each class.</param>
        /// <param name="refineRange">Re-run inference with an expanded ROI to improve the detection result reliability.</param>
        /// <returns>Strongly typed object containing requested data.</returns>
        public async Task<T> GetImageInferenceDataAsync<T>(string imageName, string model, float pixelSize,
            string genericEndpoint = "", uint anchorThreshold = 0, string direction = "", float? rotation = null,
            FeatureThresholds featureThresholds = null, float? refineRange = null)
            where T : IImageData
        {
            ValidateImage(imageName);
            // UriKind.Relative is used even though callers pass absolute paths. ValidateImage has
            // already confirmed the file exists.
            var currentImage = new BitmapImage(new Uri(imageName, UriKind.Relative));
            return await GetImageInferenceDataAsync<T>(currentImage, model, pixelSize, genericEndpoint,
                anchorThreshold, direction, rotation, featureThresholds, refineRange);
        }

        /// <summary>
        /// Request classification on an image from a <code>System.Drawing.Bitmap</code>
        /// </summary>
        /// <typeparam name="T">Expected parsable return type containing the model specific outputs</typeparam>
        /// <param name="bitmap">C# image object</param>
        /// <param name="model">Name of model to run see <code>GetAvailableModelsForInferenceAsync</code> for a list of supported names</param>
        /// <param name="pixelSize">Pixel size of image in nanometers (nm)</param>
        /// <param name="genericEndpoint">Name of endpoint to create request to a specific model which is not a named endpoint.</param>
        /// <param name="anchorThreshold">A percentage of the expected cross-correlation peak to accept the peak as an anchor in the ROI Matching</param>
        /// <param name="direction">Direction to search for the closest anchor point. Supported are Up, Down, Left, Right, All. Does not support All along the y-axis.</param>
        /// <param name="rotation">Rotation angle used to start the initial anchor search in degrees.</param>
        /// <param name="featureThresholds">Feature thresholds allows you to specify the detection threshold to be used for each class.</param>
        /// <param name="refineRange">Re-run inference with an expanded ROI to improve the detection result reliability.</param>
        /// <returns>Strongly typed object containing requested data.</returns>
        public async Task<T> GetImageInferenceDataAsync<T>(Bitmap bitmap, string model, float pixelSize,
            string genericEndpoint = "", uint anchorThreshold = 0, string direction = "", float? rotation = null,
            FeatureThresholds featureThresholds = null, float? refineRange = null)
            where T : IImageData
        {
            var currentImage = GetBitmapImage(bitmap);
            return await GetImageInferenceDataAsync<T>(currentImage, model, pixelSize, genericEndpoint,
                anchorThreshold, direction, rotation, featureThresholds, refineRange);
        }

        /// <summary>
        /// Get device line or ROI 
        /// </summary>
        /// <typeparam name="T">Expected parsable return type containing the model specific outputs e.g. <code>DeviceLineROI</code></typeparam>
        /// <param name="imageName">Absolut path and filename of image</param>
        /// <param name="pixelSize">Pixel size of image in nanometers (nm)</param>
        /// <param name="deviceLineROI">Geometry information about the anchor geometry, device top and bottom geometry, and device locator shape</param>
        /// <returns></returns>
        public async Task<T> GetDeviceLineROIAsync<T>(string imageName, float pixelSize, DeviceLineROI deviceLineROI)
            where T : IImageData
        {
            ValidateImage(imageName);
            var currentImage = new BitmapImage(new Uri(imageName, UriKind.Relative));
            return await GetDeviceLineROIAsync<T>(currentImage, pixelSize, deviceLineROI);
        }

        /// <summary>
        /// Get device line or ROI 
        /// </summary>
        /// <typeparam name="T">Expected parsable return type containing the model specific outputs</typeparam>
        /// <param name="imageName">Image</param>
        /// <param name="pixelSize">Pixel size of image in nanometers (nm)</param>
        /// <param name="deviceLineROI">Geometry information about the anchor geometry, device top and bottom geometry, and device locator shape</param>
        /// <returns></returns>
        public async Task<T> GetDeviceLineROIAsync<T>(Bitmap imageName, float pixelSize, DeviceLineROI deviceLineROI)
            where T : IImageData
        {
            var currentImage = GetBitmapImage(imageName);
            return await GetDeviceLineROIAsync<T>(currentImage, pixelSize, deviceLineROI);
        }
        
        /// <summary>
        /// Get Planar Orientation
        /// </summary>
        /// <typeparam name="T">Expected parsable return type containing the model specific outputs</typeparam>
        /// <param name="imageName">Absolute path and filename of image</param>
        /// <param name="pixelSize">Pixel size of image in meters (m)</param>
        /// <param name="planarOrientation">Geometry information about the anchor geometry, device top and bottom geometry, and device locator shape</param>
        /// <returns></returns>
        public async Task<T> GetPlanarOrientationAsync<T>(string imageName, float pixelSize, PlanarOrientation planarOrientation) where T : IImageData
        {
            ValidateImage(imageName);
            var currentImage = new BitmapImage(new Uri(imageName, UriKind.Relative));
            return await GetPlanarOrientationAsync<T>(currentImage, pixelSize, planarOrientation);
        }
        
        /// <summary>
        /// Get Planar Orientation
        /// </summary>
        /// <typeparam name="T">Expected parsable return type containing the model specific outputs</typeparam>
        /// <param name="imageName">Image</param>
        /// <param name="pixelSize">Pixel size of image in meters (m)</param>
        /// <param name="planarOrientation">Geometry information about the anchor geometry, device top and bottom geometry, and device locator shape</param>
        /// <returns></returns>
        public async Task<T> GetPlanarOrientationAsync<T>(Bitmap imageName, float pixelSize, PlanarOrientation planarOrientation) where T : IImageData
        {
            var currentImage = GetBitmapImage(imageName);
            return await GetPlanarOrientationAsync<T>(currentImage, pixelSize, planarOrientation);
        }
        
        private async Task<T> GetDeviceLineROIAsync<T>(BitmapImage currentImage, float pixelSize, DeviceLineROI deviceLineROI)
            where T : IImageData
        {

            // The file name sent is always "image.tif", whatever the source image was. It matches
            // the TIFF encoding done by ImageToBase64.
            var deviceLineROIRequest = new DeviceLineROIRequest(deviceLineROI)
            {
                FileName = Path.GetFileName("image.tif"),
                Image = ImageToBase64(currentImage),
                PixelSize = pixelSize,
            };

            var json = JsonConvert.SerializeObject(deviceLineROIRequest);
            
            var uri = CreateUriBuilder(ApiEnum.DeviceLineRoi).ToString();
            // The "deviceline-roi" model name is not in ModelsThatHasImage, so no result images
            // are decoded for this call.
            return await PostResultsAsync<T>(uri, "deviceline-roi", json);
        }
        
        private async Task<T> GetPlanarOrientationAsync<T>(BitmapImage currentImage, float pixelSize, PlanarOrientation planarOrientation)
            where T : IImageData
        {

            var planarOrientationRequest = new PlanarOrientationRequest(planarOrientation)
            {
                FileName = Path.GetFileName("image.tif"),
                Image = ImageToBase64(currentImage),
                PixelSize = pixelSize,
            };

            var json = JsonConvert.SerializeObject(planarOrientationRequest);
            
            var uri = CreateUriBuilder(ApiEnum.AAL).ToString();
            // The name "aal" is in ModelsThatHasImage, so segmentation and key-point images are
            // decoded from the response.
            return await PostResultsAsync<T>(uri, "aal", json);
        }

        private async Task<T> PostResultsAsync<T>(string uri, string model, HttpContent jsonContent)
        where T : IImageData
        {
            var response = await _httpClient.PostAsync(uri, jsonContent);
            return await ParseResponseAndDecodeImagesOrThrowAsync<T>(model, response);
        }
        
        private async Task<T> PostResultsAsync<T>(string uri, string model, string jsonContent)
            where T : IImageData
        {
            // The content is always sent as UTF-8 JSON.
            return await PostResultsAsync<T>(uri, model, new StringContent(jsonContent, Encoding.UTF8, "application/json"));
        }
        
        private async Task<T> ParseResponseAndDecodeImagesOrThrowAsync <T>(string model, HttpResponseMessage response)
            where T : IImageData
        {
            // The activity covers checking the status, reading the body and decoding the images;
            // disposing it ends the activity.
            using var decodingActivity = StartActivity("Parsing and decoding Image");
            EnsureSuccessfulResponse(response);
            var jsonResponse = await response.Content.ReadAsStringAsync();
            return GetDataBasedOnModel<T>(model, jsonResponse);
        }

        /// <summary>
        /// Only responses from these models have their base64 images turned into Image objects. Add
        /// a model name here when its endpoint returns images, or its image fields will stay null.
        /// </summary>
        private static readonly string[] ModelsThatHasImage =
        {
            "AutoTEMDeviceLine",
            "lamella-pose",
            "thin-window-line",
            "half-moon-lamella-pose",
            "half-moon-thin-window-line",
            "Metrocal",
            "GenericDevice",
            "GenericDeviceAnchors",
            "aza",
            "aza-si130",
            "aza_si120",
            "planar-3DNand-thin-window",
            "aal",
            "HalfMoonFingerPose"
        };

        private async Task<T> GetImageInferenceDataAsync<T>(BitmapImage currentImage, string model, float pixelSize,
            string genericEndpoint = "", uint anchorThreshold = 0, string direction = "", float? rotation = null,
            FeatureThresholds featureThresholds = null, float? refineRange = null)
            where T : IImageData
        {
            using var activity = StartActivity("Getting image inference data");
            // An unknown model name leaves the path empty and the body an empty string, so the
            // POST goes to the server root.
            var uri = CreateUriAndPrepareContent(currentImage, model, pixelSize, out var jsonContent, genericEndpoint,
                anchorThreshold, direction, rotation, featureThresholds, refineRange);
            var response = await _httpClient.PostAsync(uri, jsonContent);
            return await ParseResponseAndDecodeImagesOrThrowAsync<T>(model, response);
        }

        /// <summary>
        /// Returns the TEM Facility Automation service configuration
        /// </summary>
        /// <returns></returns>
        public async Task<AZAConfiguration> GetAZAConfigurationAsync()
        {
            var uriBuilder = CreateUriBuilder(TrainApiEnum.AZAConfiguration);
            var uri = uriBuilder.ToString();
            var azaConfig = await RequestJsonDataAsync<AZAConfiguration>(uri);
            return azaConfig;
        }
        
        /// <summary>
        /// Returns the machine learning web server configuration
        /// </summary>
        /// <returns></returns>
        public async Task<ServerConfiguration> GetServerConfigurationAsync()
        {
            var uriBuilder = CreateUriBuilder(TrainApiEnum.ServerConfiguration);
            var uri = uriBuilder.ToString();
            var config = await RequestJsonDataAsync<ServerConfiguration>(uri);
            return config;
        }

        /// <summary>
        /// Returns the advanced parameters that was configured during the device training or was loaded from an imported model.
        /// This configuration is used to run inference.
        /// </summary>
        /// <param name="trainedDeviceName">Name of trained device</param>
        /// <returns></returns>
        public async Task<TrainedDeviceConfiguration> GetDeviceForInferenceConfigurationAsync(string trainedDeviceName)
        {
            var project = new ProjectDetails
            {
                ProjectName = trainedDeviceName
            };

            var uri = CreateUriFromDeviceConfigAndProjectDetails(TrainApiEnum.TrainedDeviceConfiguration, project);
            var deviceConfiguration = await RequestJsonDataAsync<TrainedDeviceConfiguration>(uri);
            return deviceConfiguration;
        }

        /// <summary>
        /// Returns a list of all available <code>TrainedDeviceConfigurations</code> on the machine learning web server.
        /// This configuration could be used to run inference.
        /// </summary>
        /// <returns></returns>
        public async Task<IList<TrainedDeviceConfiguration>> GetAllDevicesForInferenceConfigurationAsync()
        {
            var uriBuilder = CreateUriBuilder(TrainApiEnum.AllTrainedDeviceConfigurations);
            var uri = uriBuilder.ToString();
            var deviceConfiguration = await RequestJsonDataAsync<IList<TrainedDeviceConfiguration>>(uri);
            return deviceConfiguration;
        }

        /// <summary>
        /// Returns a list of advanced parameters configured for an advanced Automation device.
        /// </summary>
        /// <returns></returns>
        public async Task<IList<DeviceConfiguration>> GetDeviceConfigurationAsync()
        {
            var data = await GetDataAsync<Data>(TrainApiEnum.DeviceConfiguration);
            return data.DeviceConfigurationList;
        }

        /// <summary>
        ///     Request a promoted model from the server or null if none exist
        /// </summary>
        /// <param name="className">The name of the class. Currently AutoTEM is the only supported class name</param>
        /// <returns></returns>
        public async Task<string> GetLatestPromotedModelOrDefaultAsync(string className)
        {
            EnsureParameterNotNull(className, nameof(className));
            var projectDetails = new ProjectDetails {ClassName = className};
            var uri = CreateUriFromDeviceConfigAndProjectDetails(TrainApiEnum.LatestPromotedModel, projectDetails);
            var promotedModel = await RequestJsonDataAsync<LatestPromotedModel>(uri);
            return promotedModel?.ModelName;
        }

        private (UriBuilder, NameValueCollection) CreateUriAndQueryParameters(Enum apiMethod,
            params (string, string)[] queryParameters)
        {
            var namedParams = HttpUtility.ParseQueryString(string.Empty);
            if (queryParameters.Any())
            {
                if (queryParameters.Any(kvp => !string.IsNullOrEmpty(kvp.Item2)))
                {
                    foreach (var (key, value) in queryParameters.Where(kvp => !string.IsNullOrEmpty(kvp.Item2)))
                    {
                        namedParams.Add(key, value);
                    }
                }
            }

            var uriBuilder = CreateUriBuilder(apiMethod);

            return (uriBuilder, namedParams);
        }

        private string CreateUriWithQueryParameters(Enum apiMethod,
            params (string, string)[] queryParameters)
        {
            var (uriBuilder, namedParams) = CreateUriAndQueryParameters(apiMethod, queryParameters);
            uriBuilder.Query = namedParams.ToString();

            return uriBuilder.ToString();
        }

        private static void EnsureParameterNotNull(object parameter, string parameterName)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
        
        /// <summary>
        /// The bitmap is round-tripped through TIFF in memory. OnLoad reads the whole stream during
        /// EndInit, so disposing the stream when this method returns is allowed.
        /// </summary>
        private static BitmapImage GetBitmapImage(Bitmap bitmap)
        {
            //Only way to convert from DrawingImage BitMap to PresentationCore BitmapImage
            using var memory = new System.IO.MemoryStream();
            bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Tiff);
            // Rewind after writing, otherwise BitmapImage would read from the end of the stream
            // and get no data.
            memory.Position = 0;
            var currentImage = new BitmapImage();
            currentImage.BeginInit();
            currentImage.StreamSource = memory;
            currentImage.CacheOption = BitmapCacheOption.OnLoad;
            currentImage.EndInit();
            return currentImage;
        }

        /// <summary>
        /// Image decoding is skipped unless both conditions hold, so T without IImageData, or a
        /// model not listed, returns only the raw fields.
        /// </summary>
        private static T GetDataBasedOnModel<T>(string model, string jsonResponse)
        {
            var data = GetDataFromJson<T>(jsonResponse);
            //cast back to IImageData once more to avoid null pointer when the backend doesn't return an image
            if (data is IImageData inferenceObject && ModelsThatHasImage.Contains(model))
            {
                inferenceObject.SegmentationImage = Base64ToImage(inferenceObject.SegmentationImageBase64);
                inferenceObject.KeyPointImage = Base64ToImage(inferenceObject.KeyPointImageBase64);
            }

            return data;
        }

        /// <summary>
        /// A null deserialisation result throws rather than returning default(T), so callers never
        /// get null from here.
        /// </summary>
        private static T GetDataFromJson<T>(string jsonResponse)
        {
            var response = JsonConvert.DeserializeObject<T>(jsonResponse);
            if (response == null)
            {
                throw new InvalidOperationException(
                    $"Could not deserialize to {typeof(T).Name}: {response}");
            }

            return response;
        }

        /// <inheritdoc />
        public async Task<DeviceLineResponseDto> GetDeviceLineLineAsync(Bitmap currentImage, string model,
            float pixelSize, uint anchorThreshold = 0, string direction = "", FeatureThresholds featureThresholds = null)
        {
            var uriBuilder = CreateUriBuilder();
            // The path is built directly rather than from ApiEnum. The model name is appended
            // without URL encoding.
            uriBuilder.Path = "/api/v1/lamella-devicelineline/" + model;
            var request = new DeviceLineRequestDto
            {
                FileName = "image.tif",
                PixelSize = pixelSize,
                Image = ImageToBase64(GetBitmapImage(currentImage)),
                AnchorThreshold = anchorThreshold,
                Direction = direction,
                FeatureThresholds = featureThresholds
            };

            return await PostRequestAsJson<DeviceLineResponseDto>(uriBuilder, request);
        }

        private async Task<T> PostRequestAsJson<T>(UriBuilder uriBuilder, object request)
        {
            var json = JsonConvert.SerializeObject(request);
            // The POST is cancelled after 4.5 minutes (270 s) and throws TaskCanceledException.
            // This token source is never disposed.
            var tokenSource = new CancellationTokenSource(TimeSpan.FromMinutes(4.5));
            var response = await _httpClient.PostAsync(uriBuilder.Uri,
                new StringContent(json, Encoding.UTF8, "application/json"), tokenSource.Token);
            EnsureSuccessfulResponse(response);
            var stringAsync = await response.Content.ReadAsStringAsync();
            // Unlike GetDataFromJson, this may return null when the body is JSON null.
            var data = JsonConvert.DeserializeObject<T>(stringAsync);
            return data;
        }

        /// <inheritdoc />
        public async Task<DeviceLineResponseDto> GetDeviceLineLineAsync(string imageName, string model,
            float pixelSize, uint anchorThreshold = 0, string direction = "", FeatureThresholds featureThresholds = null)
        {
            ValidateImage(imageName);
            // Image.FromFile keeps the file locked until the image is disposed, which happens when
            // this method returns.
            using var sourceImage = System.Drawing.Image.FromFile(imageName);
            using var currentImage = new Bitmap(sourceImage);
            return await GetDeviceLineLineAsync(currentImage, model, pixelSize, anchorThreshold, direction, featureThresholds);
        }

        /// <inheritdoc />
        public async Task<LamellaPoseDto> GetLamellaPoseAsync(string imageName, string model, float pixelSize,
            uint anchorThreshold = 0)
        {
            ValidateImage(imageName);
            using var sourceImage = System.Drawing.Image.FromFile(imageName);
            using var currentImage = new Bitmap(sourceImage);
            return await GetLamellaPoseAsync(currentImage, model, pixelSize, anchorThreshold);
        }

        /// <inheritdoc />
        public async Task<LamellaPoseDto> GetLamellaPoseAsync(Bitmap image, string model, float pixelSize,
            uint anchorThreshold = 0)
        {
            var uriBuilder = CreateUriBuilder();
            uriBuilder.Path = "/api/v1/lamella-pose/" + model;
            var request = new LamellaPoseRequestDto()
            {
                FileName = "image.tif",
                PixelSize = pixelSize,
                Image = ImageToBase64(GetBitmapImage(image)),
                AnchorThreshold = anchorThreshold,
            };
            return await PostRequestAsJson<LamellaPoseDto>(uriBuilder, request);
        }

        private string CreateUriAndPrepareContent(BitmapImage currentImage, string model, float pixelSize,
            out HttpContent content, string genericEndpoint = "", uint anchorThreshold = 0, string direction = "",
            float? rotation = null, FeatureThresholds featureThresholds = null, float? refineRange = null)
        {
            var uriBuilder = CreateUriBuilder();
            var serializedJson = string.Empty;
            var base64Image = ImageToBase64(currentImage);
            // Path.GetFileName of a constant returns "image.tif" unchanged.
            var fileName = Path.GetFileName("image.tif");

            switch (model)
            {
                case "AutoTEMDeviceLine":
                {
                    uriBuilder.Path = ApiEnum.AutoTemDeviceLine.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "lamella-pose":
                {
                    uriBuilder.Path = ApiEnum.LamellaPose.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "half-moon-lamella-pose":
                {
                    uriBuilder.Path = ApiEnum.HalfMoonLamellaPose.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "thin-window-line":
                {
                    uriBuilder.Path = ApiEnum.ThinWindowLine.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "half-moon-thin-window-line":
                {
                    uriBuilder.Path = ApiEnum.HalfMoonThinWindowLine.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "deviceline-roi":
                {
                    uriBuilder.Path = ApiEnum.DeviceLineRoi.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image);
                    break;
                }
                case "Metrocal":
                {
                    uriBuilder.Path = ApiEnum.Metrocal.Endpoint();
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, direction, rotation, featureThresholds, refineRange);
                    break;
                }
                case "GenericDevice":
                {
                    // genericEndpoint is appended directly after the base path, so it must carry
                    // its own separator if the endpoint needs one.
                    uriBuilder.Path = ApiEnum.GenericDevice.Endpoint() + genericEndpoint;
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, direction, rotation, featureThresholds, refineRange);
                    break;
                }
                case "GenericDeviceAnchors":
                {
                    uriBuilder.Path = ApiEnum.GenericDeviceAnchors.Endpoint() + genericEndpoint;
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, direction, rotation, featureThresholds, refineRange);
                    break;
                }
                case "aza":
                case "aza-si130":
                case "aza_si120":
                {
                    uriBuilder.Path = ApiEnum.AZA.Endpoint();
                    // AZA variants share one endpoint. The model name goes in the body so the
                    // server can tell the variants apart.
                    serializedJson = PrepareJsonToSend(pixelSize, fileName, base64Image, model: model);
                    break;
                }
                case "planar-3DNand-thin-window":
                {
                    uriBuilder.Path = ApiEnum.Planar3DNandThinWindow.Endpoint();
                    serializedJson =
                        PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "HalfMoonFingerPose":
                {
                    uriBuilder.Path = ApiEnum.HalfMoonFingerPose.Endpoint();
                    serializedJson =
                        PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "fiducial-e177":
                {
                    uriBuilder.Path = ApiEnum.FiducialE177.Endpoint();
                    serializedJson =
                        PrepareJsonToSend(pixelSize, fileName, base64Image, anchorThreshold, refineRange: refineRange);
                    break;
                }
                case "aal":
                {
                    uriBuilder.Path = ApiEnum.AAL.Endpoint();
                    serializedJson =
                        PrepareJsonToSend(pixelSize, fileName, base64Image);
                    break;
                }
            }

            content = new StringContent(serializedJson, Encoding.UTF8, "application/json");
            return uriBuilder.ToString();
        }

        private UriBuilder CreateUriBuilder(Enum apiMethod = null)
        {
            // ServerName sets the scheme and host. Port and Path then replace whatever the name
            // might have carried.
            var uriBuilder = new UriBuilder(ServerName)
            {
                Port = ServerPortNumber,
                Path = apiMethod?.Endpoint() ?? string.Empty
            };

            return uriBuilder;
        }

        private string BuildUriAndContent(Enum apiMethod, Training training, ProjectDetails projectDetails,
            DeviceConfiguration deviceConfiguration, out HttpContent content)
        {
            // Always GET-style. The content built below is an empty JSON body that callers ignore.
            var uri = CreateUriFromDeviceConfigAndProjectDetails(apiMethod, projectDetails, deviceConfiguration);
            var serializedJson = string.Empty;
            content = new StringContent(serializedJson, Encoding.UTF8, "application/json");
            return uri;
        }

        private (UriBuilder, NameValueCollection) CreateUriBuilderFromDeviceConfiguration(Enum apiMethod,
            DeviceConfiguration deviceConfiguration)
        {
            var uriBuilder = CreateUriBuilder(apiMethod);
            var deviceConfigQueryParams = HttpUtility.ParseQueryString(string.Empty);

            // device_name is added here when set. CreateUriFromDeviceConfigAndProjectDetails adds
            // it again, so it can appear twice in the query.
            if (!string.IsNullOrEmpty(deviceConfiguration?.DeviceName))
                deviceConfigQueryParams.Add("device_name",
                    deviceConfiguration.DeviceName);

            uriBuilder.Query = deviceConfigQueryParams.ToString();

            return (uriBuilder, deviceConfigQueryParams);
        }

        private string CreateUriFromDeviceConfiguration(Enum apiMethod, DeviceConfiguration deviceConfiguration)
        {
            var (uriBuilder, _) = CreateUriBuilderFromDeviceConfiguration(apiMethod, deviceConfiguration);
            return uriBuilder.ToString();
        }

        private string CreateUriFromDeviceConfigAndProjectDetails(Enum apiMethod, ProjectDetails projectDetails,
            DeviceConfiguration deviceConfig = null)
        {
            var (uriBuilder, queryParams) = CreateUriBuilderFromDeviceConfiguration(apiMethod, deviceConfig);

            if (!string.IsNullOrEmpty(deviceConfig?.DeviceName))
                queryParams.Add("device_name",
                    deviceConfig.DeviceName);
            
            if (!string.IsNullOrEmpty(projectDetails?.ProjectName))
                queryParams.Add("project_name", projectDetails.ProjectName);

            if (!string.IsNullOrEmpty(projectDetails?.ClassName))
                queryParams.Add("class_name", projectDetails.ClassName);

            if (!string.IsNullOrEmpty(projectDetails?.DataName))
                queryParams.Add("data_name", projectDetails.DataName);

            // Zero sizes are left out, so the server falls back to its own defaults. Any non-zero
            // value, negative included, is sent.
            if (projectDetails != null && projectDetails.DesiredSizeX != 0)
                queryParams.Add("resize_x", projectDetails?.DesiredSizeX.ToString());

            if (projectDetails != null && projectDetails.DesiredSizeY != 0)
                queryParams.Add("resize_y", projectDetails?.DesiredSizeY.ToString());

            uriBuilder.Query = queryParams.ToString();
            return uriBuilder.ToString();
        }

        /// <summary>
        /// Null direction and model become empty strings. Null rotation, thresholds and refine
        /// range are passed through as null.
        /// </summary>
        private static string PrepareJsonToSend(float pixelSize, string filename, string base64Image,
            uint anchorThreshold = 0, string direction = null, float? rotation = null, FeatureThresholds featureThresholds = null, float? refineRange = null, string model = null)
        {
            var details = new Lamella
            {
                FileName = filename,
                PixelSize = pixelSize,
                Image = base64Image,
                AnchorThreshold = anchorThreshold,
                Direction = direction ?? string.Empty,
                Rotation = rotation,
                FeatureThresholds = featureThresholds,
                RefineRange = refineRange,
                ModelName = model ?? string.Empty
            };

            return JsonConvert.SerializeObject(details);
        }

        private void ValidateImage(string imageFilename)
        {
            // FileNotFoundException is thrown both for a missing file and for a wrong extension,
            // with different messages.
            if (!File.Exists(imageFilename)) throw new FileNotFoundException("Could not find file: " + imageFilename + ".");

            var extension = Path.GetExtension(imageFilename);

            if (!_validImageExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase))
                throw new FileNotFoundException("File: " + imageFilename + " is not a valid image format.");
        }

        private static string ImageToBase64(BitmapSource currentImage)
        {
            // Always TIFF, whatever the input format, so the "image.tif" file name sent alongside
            // the data matches the bytes.
            var encoder = new TiffBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(currentImage));
            using var streamInput = new System.IO.MemoryStream();
            encoder.Save(streamInput);
            return Convert.ToBase64String(streamInput.ToArray());
        }

        private static Image Base64ToImage(string base64String)
        {
            // Null or empty input gives null instead of throwing. A malformed string still throws
            // FormatException.
            if (string.IsNullOrEmpty(base64String))
            {
                return null;
            }

            var byteData = Convert.FromBase64String(base64String);
            var ms = new System.IO.MemoryStream(byteData, 0, byteData.Length);
            // The stream is left open because GDI+ may need it for the image's lifetime.
            // Image.FromStream requires the stream to stay open as long as the image is in use.
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// Check whether a model is valid for use, incl. license availability
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public async Task<bool> IsModelValidForUsage(string modelName)
        {
            // An internal user or a local object-detection licence accepts any name, including
            // names the server does not know.
            if (LicenseUtility.IsInternalUser() || IsLicenseAvailableOnMachine(_objectDetectionIdentifier))
            {
                return true;
            }
            
            var uri = CreateUriWithQueryParameters(ApiEnum.AvailableModels);
            
            var response = await _httpClient.GetAsync(uri).ConfigureAwait(false);
            var jsonResponse = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync()
                .ConfigureAwait(false);
            var listOfAvailableModels = JsonConvert.DeserializeObject<IList<Model>>(jsonResponse);

            // A model the server does not list is never valid.
            if (!listOfAvailableModels.Any(x => x.Name == modelName)) 
                return false;

            var model = listOfAvailableModels.First(x => x.Name == modelName);
            
            // Non-licenses Dl Device Line models
            return model.OutputType != null && (!model.OutputType.Equals(_objDetectionOutputType) || model.IsFactoryModel) ||
                   _licenseChecker.IsLicensed(_objectDetectionIdentifier);
        }

        private void CheckLicenseAndAddHeaders()
        {
            // Operator precedence groups the condition as internal || (checker != null &&
            // licensed). For an internal user this still dereferences _licenseChecker, which is
            // non-null only because the constructor sets it first.
            if (LicenseUtility.IsInternalUser() ||
                _licenseChecker != null && _licenseChecker.IsLicensed(_objectDetectionIdentifier))
            {
                // The header value is the checker's encrypted argument for "object-detection". It
                // is added once to the default headers.
                _httpClient.DefaultRequestHeaders.Add(_licenseHeaderKey,
                    _licenseChecker.GetEncryptedArgument(_objectDetectionIdentifier));
            }
        }

        /// <summary>
        /// Returns a list of all available models. 
        /// </summary>
        /// <returns>Collection of models</returns>
        public async Task<List<Model>> GetAvailableModelsForInferenceAsync()
        {
            var uri = CreateUriWithQueryParameters(ApiEnum.AvailableModels);
            var response = await _httpClient.GetAsync(uri).ConfigureAwait(false);
            var jsonResponse = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync()
                .ConfigureAwait(false);
            var listOfModels = JsonConvert.DeserializeObject<List<Model>>(jsonResponse);
            // Read once, so all models in one listing share the same result.
            var internalUser = LicenseUtility.IsInternalUser();
            foreach (var model in listOfModels)
            {
                if (internalUser)
                {
                    model.IsLicensed = true;
                }
                else
                {
                    // Non-licenses Dl Device Line models
                    if (model.OutputType != null &&
                        (!model.OutputType.Equals(_objDetectionOutputType) || model.IsFactoryModel))
                    {
                        model.IsLicensed = true;
                    }
                    else
                    {
                        // Unlike IsLicenseAvailableOnMachine, this has no null guard on
                        // _licenseChecker.
                        model.IsLicensed = _licenseChecker.IsLicensed(_objectDetectionIdentifier);
                    }
                }
            }

            return listOfModels;
        } 
        /// <summary>
        /// Returns if the license is available on the machine. 
        /// </summary>
        /// <param name="licenseName">Name of the license</param>
        /// <returns>If the license is available on the machine</returns>
        public bool IsLicenseAvailableOnMachine(string licenseName)
        {
            if (LicenseUtility.IsInternalUser())
                return true;

            // Returns false, rather than throwing, when no checker is set.
            return _licenseChecker != null && _licenseChecker.IsLicensed(licenseName);
        }
        
        /// <summary>
        /// Returns if the object detection license is available on the machine. 
        /// </summary>
        /// <returns>If the license is available on the machine</returns>
        public bool IsObjectDetectionLicenseAvailableOnMachine()
        {
            if (LicenseUtility.IsInternalUser())
                return true;

            return _licenseChecker != null && _licenseChecker.IsLicensed(_objectDetectionIdentifier);
        }

        /// <summary>
        /// Returns a list of all promoted models. 
        /// </summary>
        /// <returns>Collection of models</returns>
        public async Task<List<Model>> GetPromotedModelsForInferenceAsync()
        {
            var uri = CreateUriWithQueryParameters(ApiEnum.AvailableModels);
            var response = await _httpClient.GetAsync(uri).ConfigureAwait(false);
            var jsonResponse = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync()
                .ConfigureAwait(false);
            // Uses the same AvailableModels endpoint and filters promoted models on the client
            // side, so an empty filter result gives an empty list.
            var listOfModels = JsonConvert.DeserializeObject<List<Model>>(jsonResponse)
                .Where(x => x.IsPromoted).ToList();
            var internalUser = LicenseUtility.IsInternalUser();
            foreach (var model in listOfModels)
            {
                if (internalUser)
                {
                    model.IsLicensed = true;
                }
                else
                {
                    // Non-licenses Dl Device Line models
                    if (model.OutputType != null &&
                        (!model.OutputType.Equals(_objDetectionOutputType) || model.IsFactoryModel))
                    {
                        model.IsLicensed = true;
                    }
                    else
                    {
                        model.IsLicensed = _licenseChecker.IsLicensed(_objectDetectionIdentifier);
                    }
                }
            }

            return listOfModels;
        }
    }
}
