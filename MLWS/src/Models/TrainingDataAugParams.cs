/*
 * Augmentation settings whose initializers make a new instance usable as it stands: rotation,
 * flips and translation default to off or zero, while brightness, contrast, noise, blur, scale and
 * occlusion get nonzero defaults.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class TrainingDataAugParams
    {
        [JsonProperty(PropertyName = "augment_rotation")]
        public float AugmentRotation { get; set; } = 0.0f;

        [JsonProperty(PropertyName = "augment_flip_x")]
        public bool AugmentFlipX { get; set; } = false;

        [JsonProperty(PropertyName = "augment_flip_y")]
        public bool AugmentFlipY { get; set; } = false;

        [JsonProperty(PropertyName = "augment_trans_x")]
        public float TranslateX { get; set; } = 0.0f;

        [JsonProperty(PropertyName = "augment_trans_y")]
        public float TranslateY { get; set; } = 0.0f;

        [JsonProperty(PropertyName = "augment_brightness")]
        public float AugmentBrightness { get; set; } = 0.30f;

        [JsonProperty(PropertyName = "augment_contrast")]
        public float AugmentContrast { get; set; } = 0.25f;

        /// <summary>
        /// The default noise range runs from 7 to 40, paired with SnrPossionMax.
        /// </summary>
        [JsonProperty(PropertyName = "snr_poisson_min")]
        public float SnrPossionMin { get; set; } = 7.0f;

        [JsonProperty(PropertyName = "snr_poisson_max")]
        public float SnrPossionMax { get; set; } = 40.0f;

        /// <summary>
        /// Json.NET reuses an existing list when deserializing, so a JSON array is appended to the
        /// default {1, 3}; for example, [5] gives {1, 3, 5}.
        /// </summary>
        [JsonProperty(PropertyName = "blur_kernel_sizes")]
        public List<int> BlurKernelSizes { get; set; } = new List<int>() { 1, 3 };

        /// <summary>
        /// The default scale range is 0.9 to 1.05; the class does not check that ScaleMin stays
        /// below ScaleMax.
        /// </summary>
        [JsonProperty(PropertyName = "scale_min")]
        public float ScaleMin { get; set; } = 0.9f;

        [JsonProperty(PropertyName = "scale_max")]
        public float ScaleMax { get; set; } = 1.05f;

        [JsonProperty(PropertyName = "occlude_threshold")]
        public float OccludeThreshold { get; set; } = 0.5f;
    }
}
