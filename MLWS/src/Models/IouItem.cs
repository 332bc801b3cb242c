using MLWS.Extensions;
using MLWS.Interfaces;
using Newtonsoft.Json;

namespace MLWS.Models
{
    /// <summary>
    /// Intersection & Union item
    /// </summary>
    public class IouItem
    {
        /// <summary>
        /// Overlapp of labels 
        /// </summary>
        [JsonProperty(PropertyName = "intersection")]
        public int Intersection
        {
            // The ratio is Intersection / Union, e.g. 30 and 50 give 0.6. Cast to a floating type
            // before dividing, and handle a Union of 0.
            get;
            set;
        }

        /// <summary>
        /// Merge of labels
        /// </summary>
        [JsonProperty(PropertyName = "union")]
        public int Union
        {
            get;
            set;
        }
    }
}
