/*
 * One training sample: the image, segmentation and keypoint strings, pixel size, data name, user
 * tag and box annotations go to JSON, while each image's file name is marked JsonIgnore and is
 * never serialized.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class TrainingDataSetItem
    {
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        [JsonIgnore]
        public string ImageFileName { get; set; }

        [JsonProperty(PropertyName = "segmentation_image")]
        public string Segmentation { get; set; }
        
        [JsonIgnore]
        public string SegmentationFileName { get; set; }

        [JsonProperty(PropertyName = "keypoint_image")]
        public string Keypoint { get; set; }

        [JsonIgnore]
        public string KeypointFileName { get; set; }

        [JsonProperty(PropertyName = "pixel_size")]
        public float PixelSize { get; set; }

        [JsonProperty(PropertyName = "data_name")]
        public string DataName { get; set; }
        
        [JsonProperty(PropertyName = "user_tag")]
        public string UserTag { get; set; }

        /// <summary>
        /// The annotations travel as one string, not as a structured list.
        /// </summary>
        [JsonProperty(PropertyName = "boxes")]
        public string BoundBoxAnnotations { get; set; }
    }
}
