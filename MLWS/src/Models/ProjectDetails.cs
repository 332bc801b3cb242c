/*
 * Project description in JSON that carries both a list of data names and a single data name, plus
 * target sizes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class ProjectDetails
    {
        [JsonProperty(PropertyName = "project_name")]
        public string ProjectName { get; set; }

        [JsonProperty(PropertyName = "class_name")]
        public string ClassName { get; set; }

        [JsonProperty(PropertyName = "data_names")]
        public List<string> DataNames { get; set; }

        [JsonProperty(PropertyName = "data_name")]
        public string DataName { get; set; }

        /// <summary>
        /// Bound to resize_x, just as DesiredSizeY maps to resize_y, so the C# and JSON names
        /// differ.
        /// </summary>
        [JsonProperty(PropertyName = "resize_x")]
        public int DesiredSizeX { get; set; }

        [JsonProperty(PropertyName = "resize_y")]
        public int DesiredSizeY { get; set; }
    }
}
