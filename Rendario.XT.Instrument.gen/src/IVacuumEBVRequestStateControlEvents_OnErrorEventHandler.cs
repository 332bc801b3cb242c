/*
 * Handler delegate for the sink's error event; it receives the HRESULT as an int.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumEBVRequestStateControlEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);
