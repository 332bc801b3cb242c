/*
 * Wraps the single model_name field of a JSON reply.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class LatestPromotedModel
    {
        [JsonProperty("model_name")]
        public string ModelName { get; set; }
    }
}
