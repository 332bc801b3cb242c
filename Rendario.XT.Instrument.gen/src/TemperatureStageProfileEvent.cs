/*
 * Identifiers for the temperature stage profile events, numbered from 6101.
 */
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     ITemperatureStageProfileEvents event interface.
    public enum TemperatureStageProfileEvent
    {
        TemperatureStageProfileEventProfileChanged = 6101,
        /// <summary>
        /// Takes the next value after the profile change event, 6102.
        /// </summary>
        TemperatureStageProfileEventProfileTimesChanged
    }
}
