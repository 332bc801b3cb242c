/*
 * Handler matching OnActualTemperatureChanged, taking the ActualTemperature double.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasEvents_OnActualTemperatureChangedEventHandler([In] double ActualTemperature);
