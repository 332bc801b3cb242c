/*
 * Training request that nests the data set together with the training, augmentation and apply
 * parameters, sends the training type as its enum name, and defaults to one GPU and one CPU.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Windows;

namespace MLWS.Models
{
    public class Training
    {
        [JsonProperty(PropertyName = "project_name")]
        public string ProjectName { get; set; }

        [JsonProperty(PropertyName = "class_name")]
        public string ClassName { get; set; }

        [JsonProperty(PropertyName = "data_set")]
        public List<TrainingDataSetItem> DataSetList { get; set; }

        [JsonProperty(PropertyName = "train_parameters")]
        public TrainingDataParams DataParams { get; set; }

        [JsonProperty(PropertyName = "augmentation_parameters")]
        public TrainingDataAugParams DataAugParams { get; set; }

        [JsonProperty(PropertyName = "apply_params")]
        public ApplyParams DataApplyParams { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum member's name rather than its number, so renaming a
        /// TrainingType member changes the JSON value.
        /// </summary>
        [JsonProperty(PropertyName = "train_type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public TrainingType TrainingType { get; set; }

        [JsonProperty(PropertyName = "num_gpus")]
        public int NumGpus { get; set; } = 1;

        [JsonProperty(PropertyName = "num_cpus")]
        public int NumCpus { get; set; } = 1;

        /// <summary>
        /// These two points have no attribute, so Json.NET serializes them under their property
        /// names.
        /// </summary>
        public Point TopLeftOfAllSegments { get; set; }

        public Point BottomRightOfAllSegments { get; set; }
    }
}
