/*
 * Serializable record of a named standard's stage X and Y in meters, R in degrees, and an index.
 * SetPosition flattens a Position and stores 0 for any missing component; GetAsPosition rebuilds
 * it without Z. A missing R therefore comes back as 0 degrees, not as absent.
 */
using Rendario.Applications.Perseus.Base.Types;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common
{
    [DataContract(IsReference = true)]
    public class StandardLocation
    {
        [DataMember]
        public string StandardName { get; set; }

        [DataMember]
        public double StageX { get; set; }

        [DataMember]
        public double StageY { get; set; }

        [DataMember]
        public double StageR { get; set; }

        [DataMember]
        public int Index { get; set; }

        public void SetPosition(Position newPosition)
        {
            StageX = newPosition.X?.Meters ?? 0;
            StageY = newPosition.Y?.Meters ?? 0;
            StageR = newPosition.R?.Degrees ?? 0;
        }

        public Position GetAsPosition() => new Position(new Length(StageX, Length.LengthUnit.Meter), new Length(StageY, Length.LengthUnit.Meter), null, new Angle(StageR, Angle.AngleUnit.Degree));
    }
}
