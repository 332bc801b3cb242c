namespace Welteren.BasicTypes.EdsCalibration
{
    /// <summary>
    /// One gain and offset that applies across the whole spectrum.
    /// </summary>
    public interface IGlobalPeakAlignment : IPeakPositionAlignment
    {
    }
}
