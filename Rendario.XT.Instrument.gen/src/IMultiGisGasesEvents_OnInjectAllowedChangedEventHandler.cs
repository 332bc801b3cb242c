/*
 * Handler matching OnInjectAllowedChanged, taking the InjectAllowed bool.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasesEvents_OnInjectAllowedChangedEventHandler([In] bool InjectAllowed);
