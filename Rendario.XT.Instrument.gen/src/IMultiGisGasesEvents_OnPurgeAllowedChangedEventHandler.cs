/*
 * Handler matching the group-level OnPurgeAllowedChanged, taking the PurgeAllowed bool.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasesEvents_OnPurgeAllowedChangedEventHandler([In] bool PurgeAllowed);
