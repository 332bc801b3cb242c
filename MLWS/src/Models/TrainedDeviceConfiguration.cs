/*
 * Model entry in which every field except the name is nullable, so a reply that omits score,
 * factory or promoted leaves null rather than zero or false.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class TrainedDeviceConfiguration
    {
        [JsonProperty(PropertyName = "model_name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "pixel_size")]
        public float? PixelSize { get; set; }

        [JsonProperty(PropertyName = "score")]
        public float? Score { get; set; }

        [JsonProperty(PropertyName = "factory")]
        public bool? Factory { get; set; }

        [JsonProperty(PropertyName = "promoted")]
        public bool? Promoted { get; set; }
    }
}
