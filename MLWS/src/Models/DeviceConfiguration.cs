/*
 * Describes one device's JSON configuration: its names, target, pixel size, and the per-class and
 * per-keypoint names, colours, weights and radii.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MLWS.Models
{
    public class DeviceConfiguration
    {
        [JsonProperty(PropertyName = "device_name")]
        public string DeviceName { get; set; }

        [JsonProperty(PropertyName = "target_name")]
        public string TargetName { get; set; }

        [JsonProperty(PropertyName = "preconfigured")]
        public bool Preconfigured { get; set; }

        /// <summary>
        /// PixelSize is a plain float, so a missing pixel_size key deserializes to 0 rather than
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "pixel_size")]
        public float PixelSize { get; set; }

        [JsonProperty(PropertyName = "class_names")]
        public List<string> ClassNames { get; set; }

        /// <summary>
        /// Colours are kept as strings, and nothing in this class parses or checks their format.
        /// </summary>
        [JsonProperty(PropertyName = "class_colors")]
        public List<string> ClassColors { get; set; }

        [JsonProperty(PropertyName = "class_weights")]
        public List<float> ClassWeights { get; set; }

        [JsonProperty(PropertyName = "keypoint_names")]
        public List<string> KeypointNames { get; set; }

        [JsonProperty(PropertyName = "keypoint_colors")]
        public List<string> KeypointColors { get; set; }

        [JsonProperty(PropertyName = "keypoint_weights")]
        public List<float> KeypointWeights { get; set; }

        [JsonProperty(PropertyName = "keypoint_radius")]
        public List<float> KeypointRadius { get; set; }
    }
}
