namespace Maps.Plugins.DataTypes
{
    /// <summary>
    /// Represents a position and/or orientation.
    /// Each property is nullable so that any axis may be left unset.
    /// </summary>
    public struct PositionValue
    {
        public PositionValue(LengthValue? x, LengthValue? y, LengthValue? z = null, AngleValue? r = null, AngleValue? at = null, AngleValue? bt = null)
        {
            X = x;
            Y = y;
            Z = z;
            R = r;
            AT = at;
            BT = bt;
        }

        /// <summary>
        /// The x coordinate.
        /// </summary>
        public LengthValue? X { get; }

        /// <summary>
        /// The y coordinate.
        /// </summary>
        public LengthValue? Y { get; }

        /// <summary>
        /// The z coordinate.
        /// </summary>
        public LengthValue? Z { get; }

        /// <summary>
        /// The orientation.
        /// </summary>
        public AngleValue? R { get; }

        /// <summary>
        /// The first tilt axis
        /// </summary>
        public AngleValue? AT { get; }

        /// <summary>
        /// The second tilt axis
        /// </summary>
        public AngleValue? BT { get; }
    }
}
