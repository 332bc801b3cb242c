/*
 * Peak position alignment made of an offset and a gain.
 */
namespace Welteren.BasicTypes.EdsCalibration
{
    public interface IPeakPositionAlignment
    {
        double Offset { get; }
        double Gain { get; }
    }
}
