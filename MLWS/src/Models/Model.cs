/*
 * Model entry whose constructor sets all five properties; four map to JSON keys, while IsLicensed
 * has no attribute and is serialized under its own name.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class Model
    {
        public Model(string name, bool isFactoryModel, bool isPromoted, string outputType, bool isLicensed)
        {
            Name = name;
            IsFactoryModel = isFactoryModel;
            IsPromoted = isPromoted;
            OutputType = outputType;
            IsLicensed = isLicensed;
        }

        [JsonProperty("model_name")]
        public string Name { get; internal set; }

        [JsonProperty("factory")]
        public bool IsFactoryModel { get; internal set; }

        [JsonProperty("promoted")]
        public bool IsPromoted { get; internal set; }

        [JsonProperty("output_type")]
        public string OutputType { get; internal set; }

        /// <summary>
        /// The only property with a public setter; the other four can be changed only inside this
        /// assembly.
        /// </summary>
        public bool IsLicensed { get; set; }
    }
}
