using Newtonsoft.Json;

namespace MLWS.Models
{
    /// <summary>
    /// This is the class that represents the model list provided by the /configurae endpoint in the LMS
    /// </summary>
    public class ClassModelsList
    {
        /// <summary>
        /// The list of models
        /// </summary>
        [JsonProperty("data")]
        public string[] Models { get; set; }
    }
}
