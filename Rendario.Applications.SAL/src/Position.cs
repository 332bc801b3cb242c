using System.Runtime.Serialization;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// A stage position as the microscope's service layer passes it: lengths in meters, angles in
    /// radians; an axis left null is not set.
    /// </summary>
    [DataContract]
    public struct Position
    {
        public Position(double? x, double? y, double? z = null, double? r = null, double? t = null, double? b = null)
        {
            X = x;
            Y = y;
            Z = z;
            R = r;
            T = t;
            B = b;
        }

        [DataMember] public double? X { get; set; }
        [DataMember] public double? Y { get; set; }
        [DataMember] public double? Z { get; set; }
        [DataMember] public double? R { get; set; }
        [DataMember] public double? T { get; set; }
        [DataMember] public double? B { get; set; }

        public static bool operator ==(Position a, Position b) => a.Equals(b);
        public static bool operator !=(Position a, Position b) => !a.Equals(b);

        public override string ToString() => $"X={X} Y={Y} Z={Z} R={R} T={T} B={B}";
    }
}
