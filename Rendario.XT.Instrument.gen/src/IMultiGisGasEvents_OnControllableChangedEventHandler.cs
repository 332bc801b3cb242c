/*
 * Handler matching OnControllableChanged, taking one bool named ControllableChanged.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMultiGisGasEvents_OnControllableChangedEventHandler([In] bool ControllableChanged);
