/*
 * Holds one pose with position, size and rotation, where only COM_X and COM_Y are nullable and so
 * can be absent without becoming 0.
 */
namespace MLWS.Models
{
    public class DeviceLinePose
    {        
        public float X { get; set; }
        
        public float Y { get; set; }
        
        public float? COM_X { get; set; }
        
        public float? COM_Y { get; set; }
        
        public float W { get; set;  }
        
        public float H { get; set;  }
        
        public float Rotation { get; set;  }
    }
}
