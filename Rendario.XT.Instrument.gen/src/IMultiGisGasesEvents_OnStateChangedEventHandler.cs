/*
 * Handler matching the group-level OnStateChanged, taking a MultiGisGasesState.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasesEvents_OnStateChangedEventHandler([In] MultiGisGasesState State);
