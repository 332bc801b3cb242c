/*
 * Handler delegate that matches the gas-type sink's controllable-changed event and is hidden from
 * COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumGasTypeEvents_OnControllableChangedEventHandler([In] bool Value);
