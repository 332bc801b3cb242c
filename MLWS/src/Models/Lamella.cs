/*
 * Carries a request with file name, pixel size, image string, anchor threshold, direction and
 * lamella type, plus optional rotation, refine range, feature thresholds and model name.
 */
using MLWS.Extensions;
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class Lamella
    {   
        [JsonProperty(PropertyName = "filename")]
        public string FileName { get; set; }
        [JsonProperty(PropertyName = "pixel_size")]
        public float PixelSize { get; set; }
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }
        /// <summary>
        /// As a uint it cannot hold negative values, and a missing key leaves it at 0.
        /// </summary>
        [JsonProperty(PropertyName = "anchor_threshold")]
        public uint AnchorThreshold { get; set; }
        [JsonProperty(PropertyName = "direction")]
        public string Direction { get; set; }
        [JsonProperty(PropertyName = "rotation")]
        public float? Rotation { get; set; }
        [JsonProperty(PropertyName = "feature_thresholds")]
        public FeatureThresholds FeatureThresholds { get; set; }
        [JsonProperty(PropertyName = "lamella_type")]
        public string LamellaType { get; set; }
        /// <summary>
        /// RefineRange is sent under refine_pose_range, and being nullable it can stay null when
        /// unset.
        /// </summary>
        [JsonProperty(PropertyName = "refine_pose_range")]
        public float? RefineRange { get; set; }
        [JsonProperty(PropertyName = "model_name")]
        public string ModelName { get; set; }
    }
}
