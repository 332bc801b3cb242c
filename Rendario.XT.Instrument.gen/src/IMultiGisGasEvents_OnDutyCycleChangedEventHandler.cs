/*
 * Handler matching OnDutyCycleChanged, taking the DutyCycle double.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasEvents_OnDutyCycleChangedEventHandler([In] double DutyCycle);
