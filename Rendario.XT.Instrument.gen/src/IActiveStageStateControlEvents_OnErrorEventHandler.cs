/*
 * Error delegate whose int is marshalled as an HRESULT code.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComVisible(false)]
    public delegate void IActiveStageStateControlEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);

}
