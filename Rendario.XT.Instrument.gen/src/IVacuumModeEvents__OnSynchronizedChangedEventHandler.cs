/*
 * Handler delegate that matches the mode sink's synchronized-changed event and takes an int.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumModeEvents__OnSynchronizedChangedEventHandler([In] int Value);
