using MLWS.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Json;

namespace MLWS.Models
{
    /// <summary>
    /// The response to the devicelines (or lamella poses) request
    /// </summary>
    [JsonObject(ItemRequired = Required.Always)]
    public class DeviceLineResponseDto
    {
        /// <summary>
        /// The lambda reads SegmentationImageBase64 on the first access to Value, so it sees the
        /// string set by deserialization after construction. The result is cached, so later changes
        /// to the string do not change the image.
        /// </summary>
        public DeviceLineResponseDto()
        {
            SegmentationImage = new System.Lazy<Image>(() => Base64ToImage(SegmentationImageBase64));
        }
        
        /// <summary>
        /// Height of the uploaded image
        /// </summary>
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }
        
        /// <summary>
        /// Width of the uploaded image
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }
        
        /// <summary>
        /// A list of poses
        /// </summary>
        [JsonProperty(PropertyName = "poses")]
        public List<DeviceLinePose> Poses { get;set; }
        /// <summary>
        /// BASE64 encoded segmentation image data
        /// </summary>
        [JsonProperty(PropertyName = "segmentation_image")]
        public string SegmentationImageBase64
        {
            // ItemRequired = Always applies to this key and to poses, height and width: each must
            // be present and non-null, or serialization or deserialization throws.
            // SegmentationImage is exempt through JsonIgnore.
            get;
            set;
        }

        /// <summary>
        /// Segmentation/Mask image 
        /// </summary>
        [JsonIgnore]
        public Lazy<Image> SegmentationImage
        {
            get;
        }

        private static Image Base64ToImage(string base64String)
        {
            // Missing or empty data yields a null image. Invalid base64 throws FormatException,
            // and Lazy rethrows it on every later access.
            if (string.IsNullOrEmpty(base64String))
            {
                return null;
            }
            // Convert Base64 String to byte[]
            var imageBytes = Convert.FromBase64String(base64String);
            return (Bitmap) new ImageConverter().ConvertFrom(imageBytes);
        }
    }
}
