/*
 * Handler delegate that matches the sink's synchronized-changed event and takes an int.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
