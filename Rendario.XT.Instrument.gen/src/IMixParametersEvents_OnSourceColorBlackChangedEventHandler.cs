/*
 * Handler matching OnSourceColorBlackChanged: the source index, then the ColorBlack value.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMixParametersEvents_OnSourceColorBlackChangedEventHandler([In] int Source, [In] int ColorBlack);
