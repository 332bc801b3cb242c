using System;
using Newtonsoft.Json;
using System.Linq;
using FileInfoExtensions = MLWS.Extensions.FileInfoExtensions;
using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;

namespace MLWS.Models
{
    /// <summary>
    /// This class represents a model in the returned json from /configure in the LMS
    /// </summary>
    public class DeviceClassModel : IComparable
    {
        /// <summary>
        /// The name of the model
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Whether to display the model in the UI or not
        /// </summary>
        [JsonProperty("is_factory")]
        public bool IsFactoryModel { get; set; }

        /// <summary>
        /// Whether the model is promoted or not
        /// </summary>
        [JsonProperty("is_promoted")]
        public bool IsPromoted { get; set; }

        /// <summary>
        /// The device class this model belongs to
        /// </summary>
        public DeviceClass DeviceClass
        {
            // No JSON key is mapped. This links back to the owning DeviceClass.
            get;
            set;
        }

        /// <summary>
        /// Orders by Name, ignoring case under the invariant culture, so "ModelA" and "modela"
        /// compare equal. A null or other-typed argument counts as a null name and sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            DeviceClassModel other = obj as DeviceClassModel;
            return string.Compare(Name, other?.Name, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
