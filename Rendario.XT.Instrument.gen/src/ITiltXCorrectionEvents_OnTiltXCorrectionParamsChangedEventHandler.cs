/*
 * Parameterless delegate type for handlers of the tilt correction parameter-change event.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler();
}
