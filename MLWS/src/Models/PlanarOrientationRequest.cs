/*
 * Extends PlanarOrientation with file name, pixel size and image; the constructor copies the two
 * inherited settings from an existing instance, so the request serializes all five fields.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    internal class PlanarOrientationRequest : PlanarOrientation
    {
        public PlanarOrientationRequest(PlanarOrientation planarOrientation)
        {
            this.FrequencyMax = planarOrientation.FrequencyMax;
            this.ModelName = planarOrientation.ModelName;
        }

        [JsonProperty(PropertyName = "filename")]
        public string FileName { get; set; }

        [JsonProperty(PropertyName = "pixel_size")]
        public float PixelSize { get; set; }

        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }
    }
}
