using Newtonsoft.Json;

namespace MLWS.Models
{
    public class DeviceLineROI
    {
        /// <summary>
        /// These initial values go out whenever a caller leaves a field unset. Keep the key
        /// "low_freq_cuttoff" exactly as written.
        /// </summary>
        [JsonProperty(PropertyName = "frequency_min")]
        public double FrequencyMin { get; set; } = 0.02;

        [JsonProperty(PropertyName = "frequency_max")]
        public double FrequencyMax { get; set; } = 0.5;

        [JsonProperty(PropertyName = "left_strip")]
        public double LeftStrip { get; set; } = 0.1;

        [JsonProperty(PropertyName = "right_strip")]
        public double RightStrip { get; set; } = 0.9;

        [JsonProperty(PropertyName = "low_freq_cuttoff")]
        public int LowFreqCuttoff { get; set; } = 1;

        [JsonProperty(PropertyName = "var_filter_size")]
        public int VarFilterSize { get; set; } = 11;

        [JsonProperty(PropertyName = "gauss_filter_size")]
        public int GaussFilterSize { get; set; } = 3;
    }

    internal class DeviceLineROIRequest : DeviceLineROI
    {
        /// <summary>
        /// Copies every DeviceLineROI field by hand. A field added to the base class must be added
        /// here too, or requests carry its initial value instead. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public DeviceLineROIRequest(DeviceLineROI deviceLineROI)
        {
            FrequencyMin = deviceLineROI.FrequencyMin;
            FrequencyMax = deviceLineROI.FrequencyMax;
            LeftStrip = deviceLineROI.LeftStrip;
            RightStrip = deviceLineROI.RightStrip;
            LowFreqCuttoff = deviceLineROI.LowFreqCuttoff;
            VarFilterSize = deviceLineROI.VarFilterSize;
            GaussFilterSize = deviceLineROI.GaussFilterSize;
        }

        /// <summary>
        /// Filename for the image the request is about
        /// </summary>
        [JsonProperty(PropertyName = "filename")]
        public string FileName { get; set; }
        /// <summary>
        /// Applies to PixelSize below despite the doc comment in between.
        /// </summary>
        [JsonProperty(PropertyName = "pixel_size")]

        /// <summary>
        /// Pixel size in meters represents the size between two pixels in the real world. Used for accurate measurement of the width of the lamellas
        /// </summary>
        public float PixelSize { get; set; }

        /// <summary>
        /// The image the user wants the lamella poses to be extracted
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }
    }
}
