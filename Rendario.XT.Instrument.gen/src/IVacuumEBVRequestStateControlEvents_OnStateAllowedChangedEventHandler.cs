/*
 * Handler delegate that matches the sink's state-allowed event and takes the request state.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[ComVisible(false)]
public delegate void IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler([In] enVacuumEBVRequestType State);
