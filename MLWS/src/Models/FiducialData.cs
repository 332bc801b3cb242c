using MLWS.Interfaces;
using MLWS.Models.Converters;
using Newtonsoft.Json;
using System.Drawing;

namespace MLWS.Models
{
    public class FiducialData : IImageData, IError
    {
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
        public Image SegmentationImage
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
        public Image KeyPointImage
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
        /// Additional details
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// False both when the service reports no fiducial and when the key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "Exists")]
        public bool Exists
        {
            get;
            set;
        }

        /// <summary>
        /// Position of the fiducial on x-axis
        /// </summary>
        public float X
        {
            // X, Y, W and H have no JsonProperty, so the JSON keys are the property names
            // themselves; renaming them changes the wire format.
            get;
            set;
        }

        /// <summary>
        /// Position of the fiducial on y-axis
        /// </summary>
        public float Y
        {
            get;
            set;
        }

        /// <summary>
        /// Width of the fiducial
        /// </summary>
        public float W
        {
            get;
            set;
        }

        /// <summary>
        /// Height of the fiducial
        /// </summary>
        public float H
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the "Keypoint" key through NestedPointFJsonConverter. Nullable, so a missing
        /// point stays null.
        /// </summary>
        [JsonConverter(typeof(NestedPointFJsonConverter))]
        [JsonProperty(PropertyName = "Keypoint")]
        public PointF? TopLeftCorner
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "Rotation")]
        public float? RotationInRadians
        {
            // The key is "Rotation". Null when the service sends none, rather than 0.
            get;
            set;
        }
    }
}
