/*
 * Handler delegate that matches the mode sink's controllable-changed event and is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumModeEvents_OnControllableChangedEventHandler([In] bool Value);
