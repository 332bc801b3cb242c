using MLWS.Interfaces;
using Newtonsoft.Json;
using System.Drawing;
using System.Collections.Generic;

namespace MLWS.Models
{
    /// <summary>
    /// Input/Out JSON object for half-moon-fingers model
    /// </summary>
    public class HalfMoonFingerData : IImageData, IError
    {
        /// <summary>
        /// BASE64 encoded segmentation image data
        /// </summary>
        [JsonProperty(PropertyName = "segmentation_image")]
        public string SegmentationImageBase64
        {
            // The base64 strings and the Image properties are independent; this class does not
            // decode one into the other.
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
        /// Grid rotation in degree
        /// </summary>
        [JsonProperty(PropertyName = "grid_rotation")]
        public float? GridRotation
        {
            // Nullable, so a missing grid_rotation stays null instead of reading as 0 degrees.
            get;
            set; 
        }

        /// <summary>
        /// List of poses information of lamellas
        /// </summary>
        [JsonProperty(PropertyName = "poses")]
        public List<Pose> Poses
        {
            // Null when the key is absent, so check before iterating. An empty list means the key
            // was present with no entries.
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
    }
}
