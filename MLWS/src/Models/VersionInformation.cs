/*
 * Reads the version field of a JSON reply as a string.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class VersionInformation
    {
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }
    }
}
