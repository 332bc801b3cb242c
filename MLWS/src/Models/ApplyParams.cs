/*
 * Carries the JSON parameters that name a project and target, say whether to overwrite and whether
 * the project is preconfigured, and give an evaluation threshold.
 */
using MLWS.Extensions;
using MLWS.Interfaces;
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class ApplyParams
    {
        [JsonProperty(PropertyName = "project_name")]
        public string ProjectName { get; set; }

        [JsonProperty(PropertyName = "target_name")]
        public string TargetName { get; set; }

        [JsonProperty(PropertyName = "target_logs")]
        public string TargetLogs { get; set; }

        [JsonProperty(PropertyName = "overwrite")]
        public bool Overwrite { get; set; }

        /// <summary>
        /// The property name differs from its JSON key, so payloads use preconfigured.
        /// </summary>
        [JsonProperty(PropertyName = "preconfigured")]
        public bool PreconfiguredProject { get; set; }

        [JsonProperty(PropertyName = "eval_threshold")]
        public float Threshold { get; set; }
    }
}
