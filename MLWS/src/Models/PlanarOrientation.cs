/*
 * Two settings sent as JSON, defaulting to a 0.25 maximum frequency and an empty model name.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class PlanarOrientation
    {
        [JsonProperty(PropertyName = "frequency_max")]
        public double FrequencyMax { get; set; } = 0.25;

        [JsonProperty(PropertyName = "model_name")]
        public string ModelName { get; set; } = "";
    }
}
