/*
 * Delegate type for handlers that receive one boolean value and return nothing; it is hidden from
 * COM.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler([In] bool Value);
}
