using Newtonsoft.Json;

namespace MLWS.Models
{
    /// <summary>
    /// Metadata for a request to find the devicelines (or lamella poses) for the TEM
    /// </summary>
    public class DeviceLineRequestDto
    {
        /// <summary>
        /// Filename for the image the request is about
        /// </summary>
        [JsonProperty(PropertyName = "filename")]
        public string FileName { get; set; }
        /// <summary>
        /// This attribute belongs to PixelSize. The doc comment between them does not detach it.
        /// </summary>
        [JsonProperty(PropertyName = "pixel_size")]

        /// <summary>
        /// Pixel size in meters represents the size between two pixels in the real world. Used for accurate measurement of the width of the lamellas
        /// </summary>
        public float PixelSize { get; set; }

        /// <summary>
        /// The image the user wants the lamella poses to be extracted
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        /// <summary>
        /// The minimum number of anchor points we desire to find in a device. If there are more anchor points in the device that does not meet this value, the device will be ignored
        /// </summary>
        [JsonProperty(PropertyName = "anchor_threshold")]
        public uint AnchorThreshold { get; set; }

        /// <summary>
        /// The direction that lamellas in the given image will extend from the given edge point
        /// </summary>
        [JsonProperty(PropertyName = "direction")]
        public string Direction { get; set; }


        /// <summary>
        /// Null thresholds are sent as JSON null. AnchorThreshold above is a uint and cannot carry
        /// a negative value, unlike the float? of the same key in FeatureThresholds.
        /// </summary>
        [JsonProperty(PropertyName = "feature_thresholds")]
        public FeatureThresholds FeatureThresholds { get; set; }

        /// <summary>
        /// The type of the lamella in the given image
        /// </summary>
        [JsonProperty(PropertyName = "lamella_type")]
        public string LamellaType { get; set; }
    }
}
