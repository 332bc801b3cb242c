/*
 * Training hyperparameters under snake_case keys. The scalar settings have defaults such as batch
 * 2, learning rate 0.0001 and 500 epochs, while the three lists start null and StartingEpoch and
 * KeypointMixPenalty start at zero.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MLWS.Models
{
    public class TrainingDataParams
    {
        /// <summary>
        /// Null unless set, and written as null because no NullValueHandling is configured here.
        /// </summary>
        [JsonProperty(PropertyName = "image_size")]
        public List<int> ImageSize { get; set; }
        
        [JsonProperty(PropertyName = "batch_size")]
        public int BatchSize { get; set; } = 2;
        
        [JsonProperty(PropertyName = "class_weights")]
        public List<float> ClassWeights { get; set; }
        
        [JsonProperty(PropertyName = "keypoint_weights")]
        public List<float> KeypointWeights { get; set; }
        
        [JsonProperty(PropertyName = "learning_rate")]
        public float LearningRate { get; set; } = 0.0001f;
        
        [JsonProperty(PropertyName = "max_epochs")]
        public int MaxEpochs { get; set; } = 500;

        [JsonProperty(PropertyName = "starting_epoch")]
        public int StartingEpoch { get; set; }
        
        [JsonProperty(PropertyName = "dropout_keep")]
        public float DropoutKeep { get; set; } = 0.75f;

        [JsonProperty(PropertyName = "save_frequency")]
        public int SaveFrequency { get; set; } = 50;
        
        [JsonProperty(PropertyName = "eval_loss_frequency")]
        public int EvalLossFrequency { get; set; } = 2;
        
        [JsonProperty(PropertyName = "early_stopping_averaging")]
        public int EarlyStoppingAveraging { get; set; } = 100;
        
        /// <summary>
        /// Stored as an int, so a fractional delta such as 0.5 cannot be carried.
        /// </summary>
        [JsonProperty(PropertyName = "early_stopping_delta")]
        public int EarlyStoppingDelta { get; set; } = 50;
        
        [JsonProperty(PropertyName = "keypoint_mix_penalty")]
        public float KeypointMixPenalty { get; set; }
    }
}
