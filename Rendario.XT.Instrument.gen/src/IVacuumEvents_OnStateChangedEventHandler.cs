/*
 * Handler delegate that matches the vacuum sink's state-changed event and is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumEvents_OnStateChangedEventHandler([In] enVacuumState State);
