/*
 * Delegate type for handlers that receive one enTemperatureStageState value; ComVisible(false)
 * keeps it out of COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITemperatureStageStateControlEvents_OnValueChangedEventHandler([In] enTemperatureStageState State);
}
