/*
 * Holds a JSON-mapped configuration in which the list properties carry several candidate values
 * per setting, while HDR, exposure time and gain are single values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MLWS.Models
{
    public class AZAConfiguration
    {
        [JsonProperty(PropertyName = "HDR")]
        public bool HDR { get; set; }
        /// <summary>
        /// The JSON keys give the units: apertures and camera lengths in metres, convergence angles
        /// in radians and exposure time in seconds.
        /// </summary>
        [JsonProperty(PropertyName = "c2_apertures_meters")]
        public List<double> C2Aperatures { get; set; }
        [JsonProperty(PropertyName = "camera_lengths_meters")]
        public List<double> CameraLengths { get; set; }
        [JsonProperty(PropertyName = "convergence_angles_radians")]
        public List<double> ConvergenceAngles { get; set; }
        [JsonProperty(PropertyName = "spot_sizes")]
        public List<int> SpotSizes { get; set; }
        [JsonProperty(PropertyName = "exposure_time_seconds")]
        public double ExposureTime { get; set; }
        [JsonProperty(PropertyName = "gain")]
        public double Gain { get; set; }
    }
}
