/*
 * Handler matching OnTargetTemperatureChanged, taking the TargetTemperature double.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasEvents_OnTargetTemperatureChangedEventHandler([In] double TargetTemperature);
