/*
 * Handler matching OnSourcesChanged, which passes one int, Sources, and no index.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMixParametersEvents_OnSourcesChangedEventHandler([In] int Sources);
