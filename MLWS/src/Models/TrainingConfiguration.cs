/*
 * Pairs augmentation and training parameters under augmentation_params and training_params, keys
 * that differ from the ones Training uses.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class TrainingConfiguration
    {
        [JsonProperty(PropertyName = "augmentation_params")]
        public TrainingDataAugParams AugmentationParameters { get; set; }

        [JsonProperty(PropertyName = "training_params")]
        public TrainingDataParams TrainingParameters { get; set; }
    }
}
