/*
 * Wraps the list of AnchorItem X/Y points read from the hyphenated device-anchors JSON key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MLWS.Models
{
    /// <summary>
    /// Anchor Item
    /// </summary>
    public class DeviceAnchors
    {
        [JsonProperty(PropertyName = "device-anchors")]
        public List<AnchorItem> DeviceAnchorsList { get; set; }
    }
}
