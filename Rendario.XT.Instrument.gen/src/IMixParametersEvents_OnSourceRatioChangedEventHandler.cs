/*
 * Handler matching OnSourceRatioChanged: the source index, then the Ratio double.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMixParametersEvents_OnSourceRatioChangedEventHandler([In] int Source, [In] double Ratio);
