/*
 * Delegate type for handlers that receive one enVacuumAutoFloodMode value; it is hidden from COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler([In] enVacuumAutoFloodMode State);
}
