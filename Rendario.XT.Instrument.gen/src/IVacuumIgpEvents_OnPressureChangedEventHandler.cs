/*
 * Handler delegate that matches the Igp sink's pressure-changed event and takes a double.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumIgpEvents_OnPressureChangedEventHandler([In] double Pressure);
