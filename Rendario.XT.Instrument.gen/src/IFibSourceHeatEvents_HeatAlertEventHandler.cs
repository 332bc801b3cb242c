/*
 * Declares the managed handler type for HeatAlert, with the same single int argument.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibSourceHeatEvents_HeatAlertEventHandler([global::System.Runtime.InteropServices.InAttribute()] int TimeSinceHeatAlertSeconds);
