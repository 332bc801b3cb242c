/*
 * Holds a deserialized response with the image size, the poses and two Base64-encoded images. The
 * constructor wraps each image string in a Lazy that decodes it on the first access of Value, so
 * the decoder sees whatever the deserializer or caller has set by then. Once a Value has been
 * read, later changes to its string are not picked up.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using Image = System.Drawing.Image;

namespace MLWS.Models
{
    /// <summary>
    /// Required.Always makes deserialization throw when any of these properties is missing or null,
    /// so both image strings must be present, though they may be empty.
    /// </summary>
    [JsonObject(ItemRequired = Required.Always)]
    public class LamellaPoseDto
    {
        public LamellaPoseDto()
        {
            SegmentationImage = new Lazy<Image>(() => Base64ToImage(SegmentationImageBase64));
            KeyPointImage = new Lazy<Image>(() => Base64ToImage(KeyPointImageBase64));
        }

        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }

        [JsonProperty(PropertyName = "poses")]
        public Pose[] Poses { get; set; }

        [JsonProperty(PropertyName = "keypoint_image")]
        public string KeyPointImageBase64 { get; set; }

        [JsonProperty(PropertyName = "segmentation_image")]
        public string SegmentationImageBase64 { get; set; }

        [JsonIgnore]
        public Lazy<Image>? SegmentationImage { get; }

        [JsonIgnore]
        public Lazy<Image>? KeyPointImage { get; }

        /// <summary>
        /// A null or empty string yields a null image; invalid Base64 throws FormatException on the
        /// first access of Value, and the Lazy rethrows it on later accesses.
        /// </summary>
        private static Image? Base64ToImage(string base64String)
        {
            if (string.IsNullOrEmpty(base64String))
            {
                return null;
            }
            byte[] imageBytes = Convert.FromBase64String(base64String);
            var converter = new ImageConverter();
            return (Bitmap)converter.ConvertFrom(imageBytes);
        }

        /// <summary>
        /// Every pose field is required too, so one pose that lacks ConfidenceScore fails the whole
        /// response.
        /// </summary>
        [JsonObject(ItemRequired = Required.Always)]
        public class Pose
        {
            [JsonProperty(PropertyName = "y")]
            public double Y { get; set; }

            [JsonProperty(PropertyName = "x")]
            public double X { get; set; }

            [JsonProperty(PropertyName = "Rect_X")]
            public double RectX { get; set; }

            [JsonProperty(PropertyName = "Rect_Y")]
            public double RectY { get; set; }

            [JsonProperty(PropertyName = "H")]
            public double H { get; set; }

            [JsonProperty(PropertyName = "W")]
            public double W { get; set; }

            [JsonProperty(PropertyName = "Window_X")]
            public double WindowX { get; set; }

            [JsonProperty(PropertyName = "Window_Y")]
            public double WindowY { get; set; }

            [JsonProperty(PropertyName = "Rotation")]
            public double Rotation { get; set; }

            [JsonProperty(PropertyName = "ConfidenceScore")]
            public double ConfidenceScore { get; set; }
        }
    }
}
