/*
 * Groups optional feature limits sent under feature_thresholds, and every property is a nullable
 * float, so any limit left unset stays null instead of 0.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class FeatureThresholds
    {
        /// <summary>
        /// This AnchorThreshold is a nullable float, while the top-level anchor_threshold on
        /// Lamella and DeviceLineRequestDto is a uint.
        /// </summary>
        [JsonProperty(PropertyName = "anchor_threshold")]
        public float? AnchorThreshold { get; set; }
        
        [JsonProperty(PropertyName = "area")]
        public float? Area { get; set; }

        /// <summary>
        /// Each measure comes as a pair, the value and a matching _std key, both optional and set
        /// independently.
        /// </summary>
        [JsonProperty(PropertyName = "area_std")]
        public float? AreaStd { get; set; }

        [JsonProperty(PropertyName = "aspect_ratio")]
        public float? AspectRatio { get; set; }

        [JsonProperty(PropertyName = "aspect_ratio_std")]
        public float? AspectRatioStd { get; set; }

        [JsonProperty(PropertyName = "major_axis")]
        public float? MajorAxis { get; set; }

        [JsonProperty(PropertyName = "major_axis_std")]
        public float? MajorAxisStd { get; set; }

        [JsonProperty(PropertyName = "minor_axis")]
        public float? MinorAxis { get; set; }

        [JsonProperty(PropertyName = "minor_axis_std")]
        public float? MinorAxisStd { get; set; }

        [JsonProperty(PropertyName = "perimeter")]
        public float? Perimeter { get; set; }

        [JsonProperty(PropertyName = "perimeter_std")]
        public float? PerimeterStd { get; set; }
    }
}
