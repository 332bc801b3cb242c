/*
 * Handler delegate that matches the sink's abortable-changed event and is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler([In] bool Value);
