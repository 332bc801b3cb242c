namespace Maps.Plugins.DataTypes
{
    /// <summary>
    /// A length stored in meters, with no unit conversion of its own.
    /// </summary>
    public struct LengthValue
    {

        /// <summary>
        /// Get the value in meters.
        /// </summary>
        public double Meters { get; }

        public LengthValue(double meters)
        {
            Meters = meters;
        }
    }
}
