using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;


namespace MLWS.Models
{
    /// <summary>
    /// This class represents the classes provided by the /configure endpoint in the LMS
    /// </summary>
    public class DeviceClass: IComparable
    {
        /// <summary>
        /// The name of the device class
        /// </summary>
        [JsonProperty("name")]
        public string DeviceClassName { get; set; }

        /// <summary>
        /// The models in this device class
        /// </summary>
        [JsonProperty("models")]
        public ICollection<DeviceClassModel> Models { get; set; }

        /// <summary>
        /// The latest promoted model's name
        /// </summary>
        [JsonProperty("latest_promoted_model")]
        public string LatestPromotedModelName { get; set; }

        /// <summary>
        /// Sorts by name, ignoring case under the invariant culture. A null or non-DeviceClass
        /// argument compares as a null name, which string.Compare places before any non-null name,
        /// so this returns a positive value.
        /// </summary>
        public int CompareTo(object obj)
        {
            DeviceClass other = obj as DeviceClass;
            return string.Compare(DeviceClassName, other?.DeviceClassName, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
