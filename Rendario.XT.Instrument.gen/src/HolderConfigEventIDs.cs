/*
 * Numeric event identifier for holder configuration, whose only value is 1.
 */
namespace Rendario.XT.Instrument.gen
{

    public enum HolderConfigEventIDs
    {
        event_OnHolderIDValidChanged = 1,
    }

}
