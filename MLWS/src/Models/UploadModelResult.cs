/*
 * Reads the message field of a JSON reply into Message.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class UploadModelResult
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
