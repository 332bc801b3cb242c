using System.Runtime.Serialization;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The coordinate system a stage position is given in: the raw stage axes, or the specimen
    /// (linked, sample-plane corrected) coordinates.
    /// </summary>
    [DataContract]
    public enum PositioningCoordinateSystem
    {
        [EnumMember] Raw,
        [EnumMember] Specimen
    }
}
