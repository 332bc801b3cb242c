/*
 * Delegate type for handlers that receive an error code, which is marshaled as a COM HRESULT.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITemperatureStageStateControlEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.Error)] int Error);
}
