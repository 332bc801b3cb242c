/*
 * Holds two long disk values bound to the JSON keys total and free respectively.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class ServerConfiguration
    {
        [JsonProperty(PropertyName = "total")]
        public long ServerDiskCapacity { get; set; }

        [JsonProperty(PropertyName = "free")]
        public long ServerDiskAvailability { get; set; }   
    }
}
