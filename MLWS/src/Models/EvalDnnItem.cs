using MLWS.Extensions;
using MLWS.Interfaces;
using Newtonsoft.Json;


namespace MLWS.Models
{
    /// <summary>
    /// Evaluation object after evaluating the model
    /// </summary>
    public class EvalDnnItem
    {
        /// <summary>
        /// BASE64 encoded sample
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string ImageBase64
        {
            // Only base64 strings here, with no decoded Image properties as in Data, so decoding
            // falls to whoever reads the item.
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
        /// BASE64 encoded keypoints 
        /// </summary>
        [JsonProperty(PropertyName = "keypoint_image")]
        public string KeyPointImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Intersection & Union of segmented masks
        /// </summary>
        [JsonProperty(PropertyName = "segmentation_ious")]
        public System.Collections.Generic.List<IouItem> IouSegmentationList
        {
            // Each item holds raw intersection and union counts, not a ratio.
            get;
            set;
        }

        /// <summary>
        /// Intersection & Union of keypoints
        /// </summary>
        [JsonProperty(PropertyName = "keypoint_ious")]
        public System.Collections.Generic.List<IouItem> IouKeyPointList
        {
            get;
            set;
        }

        /// <summary>
        /// User tag
        /// </summary>
        [JsonProperty(PropertyName = "user_tag")]
        public string UserTag
        {
            get;
            set;
        }
    }
}
