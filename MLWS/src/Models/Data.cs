using MLWS.Extensions;
using MLWS.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MLWS.Models
{
    /// <summary>
    /// Sample image detail
    /// </summary>
    public class Data : IImageData, IError
    {
        /// <summary>
        /// BASE64 encoded sample
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string ImageBase64
        {
            // This class is the common shape for many endpoints. Each response fills only its own
            // keys, and every list left out stays null, so check for null before iterating.
            get;
            set;
        }

        /// <summary>
        /// Sample image
        /// </summary>
        public System.Drawing.Image Image
        {
            // Not tied to a JSON key name. This class does no conversion between Image and
            // ImageBase64, so keep both in step when setting one.
            get;
            set;
        }

        /// <summary>
        /// BASE64 encoded segmentation image data
        /// </summary>
        [JsonProperty(PropertyName = "segmentation_image")]
        public string SegmentationImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Segmentation/Mask image 
        /// </summary>
        public System.Drawing.Image SegmentationImage
        {
            get;
            set;
        }

        /// <summary>
        /// BASE64 encoded keypoints 
        /// </summary>
        [JsonProperty(PropertyName = "keypoint_image")]
        public string KeyPointImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Keypoints image 
        /// </summary>
        public System.Drawing.Image KeyPointImage { get; set; }

        /// <summary>
        /// Keypoints information of the sample after processing by the models.
        /// HADF and Power models do not have any keypoints.
        /// </summary>
        [JsonProperty(PropertyName = "poses")]
        public List<PoseWithAza> Poses
        {
            get;
            set;
        }

        /// <summary>
        /// Error status
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error
        {
            get;
            set;
        }
        

        /// <summary>
        /// To check the /train end point is successful
        /// </summary>
        [JsonProperty(PropertyName = "Success")]
        public int Success
        {
            // An int, not a bool, so compare it with the number the service sends. A missing key
            // also gives 0.
            get;
            set;
        }

        /// <summary>
        /// Additional details
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Device line y position
        /// </summary>
        [JsonProperty(PropertyName = "deviceline_y")]
        public float DevicelineY
        {
            // DevicelineY and MaxFrequency read 0 when the key is absent, so 0 cannot be told
            // apart from a real zero result.
            get;
            set;
        }

        /// <summary>
        /// Maximum resolution
        /// </summary>
        [JsonProperty(PropertyName = "max_frequency")]
        public float MaxFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// File paths of the appended data
        /// </summary>
        [JsonProperty(PropertyName = "appended_data")]
        public List<string> AppendedData
        {
            get;
            set;
        }

        /// <summary>
        /// File paths of the uploaded data
        /// </summary>
        [JsonProperty(PropertyName = "uploaded_data")]
        public List<string> UploadedData
        {
            get;
            set;
        }

        /// <summary>
        /// File paths of the updated data 
        /// </summary>
        [JsonProperty(PropertyName = "updated_data")]
        public List<string> UpdatedData
        {
            get;
            set;
        }

        /// <summary>
        /// File paths of the deleted data
        /// </summary>
        [JsonProperty(PropertyName = "deleted_data")]
        public List<string> DeletedData
        {
            get;
            set;
        }

        /// <summary>
        /// File paths of the sample data in the project
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public List<string> Images
        {
            // Key "data" holds file path strings here, while DataList uses the same key for image
            // objects. Pick the class that matches the endpoint.
            get;
            set;
        }

        /// <summary>
        /// Meta data information of each pose along with file path
        /// This data is added while training the model
        /// </summary>
        [JsonProperty(PropertyName = "meta_data")]
        public List<MetaDataItem> MetaDataList
        {
            get;
            set;
        }

        /// <summary>
        /// Details of segmentations and keypoints in DNN after evaluating the models
        /// </summary>
        [JsonProperty(PropertyName = "evaluation_results")]
        public List<EvalDnnItem> EvalDnn
        {
            get;
            set;
        }

        /// <summary>
        /// Device configuration details such as name, color & quantity of classes & keypoints
        /// </summary>
        [JsonProperty(PropertyName = "device_list")]
        public List<DeviceConfiguration> DeviceConfigurationList
        {
            get;
            set;
        }

        /// <summary>
        /// Flag to notify the training is finished or not
        /// </summary>
        [JsonProperty(PropertyName = "is_done")]
        public int IsTrainingDone
        {
            // An int flag like Success. A missing key gives 0, the same value as not done.
            get;
            set;
        }

        /// <summary>
        /// List of training messages
        /// </summary>
        [JsonProperty(PropertyName = "messages")]
        public List<string> TrainingStatusMessages
        {
            get;
            set;
        }

        /// <summary>
        /// List of progress of the training
        /// </summary>
        [JsonProperty(PropertyName = "progress")]
        public List<ProgressItem> TrainingProgressList
        {
            // Messages and progress arrive as two separate lists, and nothing here ties their
            // lengths together.
            get;
            set;
        }

        /// <summary>
        /// File paths of the samples in the project
        /// </summary>
        [JsonProperty(PropertyName = "source_data")]
        public List<string> SourceData
        {
            get;
            set;
        }

        /// <summary>
        /// Status of the ML training
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// Anchors of the segmented device
        /// </summary>
        [JsonProperty(PropertyName = "anchors")]
        public List<DeviceAnchors> DeviceAnchorsList
        {
            // Each DeviceAnchors holds one device's anchor list, so this is a list of point lists.
            get;
            set;
        }

        /// <summary>
        /// This variable contains the user tag added while training the model
        /// </summary>
        [JsonProperty(PropertyName = "user_tag")]
        public string UserTag
        {
            get;
            set;
        }

        /// <summary>
        /// Log messages
        /// </summary>
        [JsonProperty(PropertyName = "logs")]
        public List<string> Logs
        {
            get;
            set;
        }
    }

    /// <summary>
    /// DataList holds input and ouput json data
    /// </summary>
    public class DataList : IError
    {
        /// <summary>
        /// error status
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error
        {
            // The error and message keys match Data, so either class can read an error body.
            get;
            set;
        }

        /// <summary>
        /// Details
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// List of images and pose data
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public List<DataItem> ImageList
        {
            // Each element is a DataItem with its own images and user tag.
            get;
            set;
        }
    }

    /// <summary>
    /// Sample image with keypoints
    /// </summary>
    public class DataItem
    {
        /// <summary>
        /// BASE64 encoded sample
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string ImageBase64
        {
            // One entry of DataList. The base64 strings and decoded images sit side by side, and
            // this class does no conversion between them.
            get;
            set;
        }

        /// <summary>
        /// Sample image
        /// </summary>
        public System.Drawing.Image Image
        {
            get;
            set;
        }

        /// <summary>
        /// BASE64 encoded segmentation image data
        /// </summary>
        [JsonProperty(PropertyName = "segmentation_image")]
        public string SegmentationImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Segmentation/Mask image 
        /// </summary>
        public System.Drawing.Image SegmentationImage
        {
            get;
            set;
        }

        /// <summary>
        /// BASE64 encoded keypoints 
        /// </summary>
        [JsonProperty(PropertyName = "keypoint_image")]
        public string KeyPointImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Keypoints image 
        /// </summary>
        public System.Drawing.Image KeyPointImage { get; set; }

        /// <summary>
        /// This variable contains the user tag added while training the model
        /// </summary>
        [JsonProperty(PropertyName = "user_tag")]
        public string UserTag
        {
            get;
            set;
        }
    }
}
