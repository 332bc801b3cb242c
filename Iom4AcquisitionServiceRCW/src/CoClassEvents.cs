/*
 * Adds one event to each of five service coclass wrappers. Each event is declared extern, so it
 * has no managed body and the runtime supplies its accessors; being virtual, it can be overridden
 * by a derived class.
 */
using System;
using System.Runtime.InteropServices;

namespace Iom4AcquisitionServiceRCW
{
	public partial class ScanAlignmentsClass
	{
		/// <summary>
		/// Its handler type is the same as on IScanAlignmentsEvents_Event, so one handler method
		/// suits either way of subscribing.
		/// </summary>
		public virtual extern event IScanAlignmentsEvents_OnScanAlignmentChangedEventHandler OnScanAlignmentChanged;
	}

	public partial class SuperXDetectorServiceClass
	{
		public virtual extern event ISuperXDetectorServiceEvents_IsAutoConnectEnabledStateChangedEventHandler IsAutoConnectEnabledStateChanged;
	}

	public partial class SuperXProtectorServiceClass
	{
		public virtual extern event ISuperXProtectorServiceEvents_OverdoseLimiterStateChangedEventHandler OverdoseLimiterStateChanged;
	}

	public partial class SuperXSegmentServiceClass
	{
		public virtual extern event ISuperXSegmentServiceEvents_InsertPositionCalibrationStateChangedEventHandler InsertPositionCalibrationStateChanged;
	}

	public partial class SuperXShutterServiceClass
	{
		public virtual extern event ISuperXShutterServiceEvents_IsAutoShutterEnabledChangedEventHandler IsAutoShutterEnabledChanged;
	}
}
