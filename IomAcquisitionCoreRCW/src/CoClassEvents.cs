/*
 * Declares the three detector events of Detector2Class as virtual extern members, so they have no
 * managed accessor bodies and the runtime supplies add and remove.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	public partial class Detector2Class
	{
		public virtual extern event IDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event IDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event IDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
	}
}
