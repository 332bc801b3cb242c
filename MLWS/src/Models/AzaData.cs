/*
 * Maps a JSON result holding Base64 segmentation and keypoint images, two optional centre points,
 * confidence and quality scores, and the error fields required by IError. The Base64 strings and
 * the Image properties are separate storage, and nothing here decodes one into the other, so each
 * pair is set independently.
 */
using MLWS.Extensions;
using MLWS.Interfaces;
using MLWS.Models.Converters;

using Newtonsoft.Json;

using System.Drawing;

namespace MLWS.Models
{
    /// <summary>
    /// Input/Out JSON object for maximum frequency calculation
    /// </summary>
    public class AZAData : IImageData, IError
    {
        /// <summary>
        /// BASE64 encoded segmentation image data
        /// </summary>
        [JsonProperty(PropertyName = "segmentation_image")]
        public string SegmentationImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Segmentation/Mask image 
        /// </summary>
        public Image SegmentationImage
        {
            get;
            set;
        }

        /// <summary>
        /// BASE64 encoded keypoints 
        /// </summary>
        [JsonProperty(PropertyName = "keypoint_image")]
        public string KeyPointImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// Keypoints image 
        /// </summary>
        public Image KeyPointImage
        {
            get;
            set;
        }

        /// <summary>
        /// Being nullable, the point can stay null when no value is given, and conversion to and
        /// from JSON goes through PointFJsonConverter rather than the default handling.
        /// </summary>
        [JsonConverter(typeof(PointFJsonConverter))]
        [JsonProperty(PropertyName = "Beam_Center")]
        public PointF? BeamCenter
        {
            get;
            set;
        }

        [JsonConverter(typeof(PointFJsonConverter))]
        [JsonProperty(PropertyName = "Laue_Center")]
        public PointF? LaueCenter
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute binds the key ConfidenceScore, so renaming this property leaves the JSON
        /// unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "ConfidenceScore")]
        public float ConfindenceScore
        {
            get;
            set;
        }

        /// <summary>
        /// Error status
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error
        {
            get;
            set;
        }

        /// <summary>
        /// Additional details
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Circle_Quality and Convex_Quality are plain floats, so a missing key leaves them at 0
        /// rather than null, unlike the point properties.
        /// </summary>
        [JsonProperty(PropertyName = "Circle_Quality")]
        public float CircleQuality
        {
            set;
            get;
        }

        [JsonProperty(PropertyName = "Convex_Quality")]
        public float ConvexQuality
        {
            set;
            get;
        }

    }
}
