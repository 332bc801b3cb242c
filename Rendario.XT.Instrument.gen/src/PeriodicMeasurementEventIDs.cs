/*
 * Event ID 1 is the measurement-changed event.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum PeriodicMeasurementEventIDs
    {
        event_MeasurementChanged = 1
    }
}
