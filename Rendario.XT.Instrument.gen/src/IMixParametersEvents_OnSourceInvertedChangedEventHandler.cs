/*
 * Handler matching OnSourceInvertedChanged: the source index, then the Inverted int.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMixParametersEvents_OnSourceInvertedChangedEventHandler([In] int Source, [In] int Inverted);
