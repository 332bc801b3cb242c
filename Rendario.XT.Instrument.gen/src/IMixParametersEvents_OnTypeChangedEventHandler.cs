/*
 * Handler matching OnTypeChanged, which passes only the enMixType value.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComVisible(false)]
public delegate void IMixParametersEvents_OnTypeChangedEventHandler([In] enMixType MixType);
