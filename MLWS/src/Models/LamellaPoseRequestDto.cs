/*
 * Request body carrying an image string with its file name, pixel size and an unsigned anchor
 * threshold, under snake_case JSON names.
 */
using Newtonsoft.Json;
using System;

namespace MLWS.Models
{
    public class LamellaPoseRequestDto
    {
        [JsonProperty(PropertyName = "filename")]
        public String FileName { get; set; }

        [JsonProperty(PropertyName = "pixel_size")]
        public float PixelSize { get; set; }

        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        [JsonProperty(PropertyName = "anchor_threshold")]
        public uint AnchorThreshold { get; set; }
    }
}
