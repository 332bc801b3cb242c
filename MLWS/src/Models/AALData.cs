using MLWS.Extensions;
using MLWS.Interfaces;
using Newtonsoft.Json;
using System.Drawing;

namespace MLWS.Models
{
    /// <summary>
    /// Input/Out JSON object for AAL model
    /// </summary>
    public class AALData : IImageData, IError
    {
        /// <summary>
        /// BASE64 encoded segmentation image data
        /// </summary>
        [JsonProperty(PropertyName = "power_image")]
        public string SegmentationImageBase64
        {
            // Filled from the service's power_image key, where the other image types use
            // segmentation_image; PowerImage below reads SegmentationImage for the same reason.
            get;
            set;
        }

        /// <summary>
        /// Segmentation/Mask image 
        /// </summary>
        public Image SegmentationImage
        {
            // No JSON key name is mapped here, and nothing in this class decodes
            // SegmentationImageBase64 into it, so it stays null until set.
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
        /// Electron Beam image
        /// </summary>
        public Image PowerImage
        {
            get
            {
                // Alias only: it returns the same Image instance as SegmentationImage, so
                // disposing one disposes the other.
                return SegmentationImage;
            }
        }

        /// <summary>
        /// Orientation with respect to x-axis
        /// </summary>
        [JsonProperty(PropertyName = "orientation")]
        public float Orientation
        {
            get;
            set;
        }

        /// <summary>
        /// Elipticity
        /// </summary>
        [JsonProperty(PropertyName = "elipticity")]
        public float Elipticity
        {
            get;
            set;
        }

        /// <summary>
        /// Count of cells in the sample
        /// </summary>
        [JsonProperty(PropertyName = "cell_count")]
        public int CellCount
        {
            // Reads 0 both when the key is missing and when the service counts no cells.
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

    /// <summary>
    /// One anchor point. The keys are upper-case "X" and "Y" and must stay so.
    /// </summary>
    public class AnchorItem
    {
        [JsonProperty(PropertyName = "X")]
        public float X { get; set; }

        [JsonProperty(PropertyName = "Y")]
        public float Y { get; set; }
    }
}
