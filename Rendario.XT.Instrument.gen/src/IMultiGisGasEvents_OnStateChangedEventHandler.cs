/*
 * Handler matching the gas-level OnStateChanged, taking a MultiGisGasState.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasEvents_OnStateChangedEventHandler([In] MultiGisGasState State);
