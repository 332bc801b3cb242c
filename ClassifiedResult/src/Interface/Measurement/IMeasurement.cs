/*
 * Identifies a measurement through a single MeasurementId property.
 */
#region

#endregion

namespace ClassifiedResult.Interface.Measurement
{
    public interface IMeasurement
    {
        MeasurementId Id { get; }
    }
}
