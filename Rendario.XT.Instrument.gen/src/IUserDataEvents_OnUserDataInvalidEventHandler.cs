/*
 * Parameterless delegate type for handlers of the user-data-invalid event.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IUserDataEvents_OnUserDataInvalidEventHandler();
}
