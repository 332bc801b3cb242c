namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// This enumeration defines the events that can be triggered in the IRotationDeviationOnTiltAxis interface.
    /// </summary>
    public enum enRotationDeviationOnTiltAxisEvents
    {
        enRotationDeviationOnTiltAxisEvents_uknown = 999
    }
}
