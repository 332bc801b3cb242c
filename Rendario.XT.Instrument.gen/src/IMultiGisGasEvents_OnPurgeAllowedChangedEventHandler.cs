/*
 * Handler matching the gas-level OnPurgeAllowedChanged, taking a bool named Value.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasEvents_OnPurgeAllowedChangedEventHandler([In] bool Value);
