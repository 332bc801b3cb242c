/*
 * Adds nullable AZA_X and AZA_Y plus two non-nullable floats to Pose.
 */
namespace MLWS.Models
{
    public class PoseWithAza : Pose
    {
        public float? AZA_X { get; set; }
        public float? AZA_Y { get; set; }
        public float DeviceLineY { get; set; }
        public float MaxFrequency { get; set; }
    }
}
