/*
 * Handler delegate that matches the sink's state-disallowed event and takes the request state.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler([In] enVacuumEBVRequestType State);
