/*
 * Plain pose record without JSON attributes; COM_X, COM_Y, W, H, Window_X and Window_Y may be
 * null, while the other five properties always hold a value.
 */
namespace MLWS.Models
{
    public class Pose
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float? COM_X { get; set; }

        public float? COM_Y { get; set; }

        public float? W { get; set; }

        public float? H { get; set; }

        public float? Window_X { get; set; }

        public float? Window_Y { get; set; }

        public float Rotation { get; set; }

        public int ID { get; set; }

        public float ConfidenceScore { get; set; }
    }
}
