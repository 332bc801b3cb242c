/*
 * Handler type for insertion-state change notifications; it receives the new
 * DetectorInsertionState value.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComVisible(false)]
	public delegate void IDetector2Events_InsertionStateChangedEventHandler([In][ComAliasName("IomAcquisitionCoreRCW.DetectorInsertionState")] DetectorInsertionState pValue);
}
