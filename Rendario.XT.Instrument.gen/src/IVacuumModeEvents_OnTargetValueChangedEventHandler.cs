/*
 * Handler delegate that matches the mode sink's target-changed event and is hidden from COM.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumModeEvents_OnTargetValueChangedEventHandler([In] enVacuumMode State);
