/*
 * Handler delegate for the mode sink's error event; it receives the HRESULT as an int.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumModeEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);
