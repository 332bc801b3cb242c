/*
 * Declares the managed handler type for disruption alerts, which receives the reported
 * enFibSourceDisruptionType.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler([global::System.Runtime.InteropServices.InAttribute()] enFibSourceDisruptionType nEventID);
