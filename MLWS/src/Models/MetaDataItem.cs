/*
 * Describes one data item in JSON: name, index, class name, image size, pixel size, type, tags and
 * timestamp. Renaming a C# property leaves the JSON unchanged, while editing an attribute's name
 * changes the wire key.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class MetaDataItem
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "index")]
        public int Index { get; set; }

        [JsonProperty(PropertyName = "class_name")]
        public string ClassName { get; set; }

        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }

        [JsonProperty(PropertyName = "pixel_size")]
        public float PixelSize { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "user_tag")]
        public string UserTag { get; set; }

        /// <summary>
        /// Bound to the JSON key private_tag, not to Private.
        /// </summary>
        [JsonProperty(PropertyName = "private_tag")]
        public bool Private { get; set; }

        /// <summary>
        /// Kept as a string, so no date parsing happens here.
        /// </summary>
        [JsonProperty(PropertyName = "timestamp")]
        public string TimeStamp { get; set; }
    }
}
