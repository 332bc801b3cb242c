/*
 * Both members equal 8, so either one casts to the same integer.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum PatterningConfigurationCount
    {
        PatterningConfigurationCountOfEngines = 8,
        PatterningConfigurationCountOfLists = 8
    }
}
