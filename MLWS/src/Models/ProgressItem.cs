/*
 * One progress record: an epoch number, fractional progress and two loss values, with
 * ValidationLoss bound to the JSON key valid_loss.
 */
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class ProgressItem
    {
        [JsonProperty(PropertyName = "epoch")]
        public int Epoch { get; set; }

        [JsonProperty(PropertyName = "fractional_progress")]
        public float FractionalProgress { get; set; }

        [JsonProperty(PropertyName = "train_loss")]
        public float TrainLoss { get; set; }

        [JsonProperty(PropertyName = "valid_loss")]
        public float ValidationLoss { get; set; }
    }
}
