/*
 * Error delegate; MarshalAs Error exposes the int as an HRESULT error code.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActionEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);

}
