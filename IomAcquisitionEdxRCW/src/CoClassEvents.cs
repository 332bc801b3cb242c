/*
 * Declares, on six COM classes, the events each one raises, all as virtual extern members, so the
 * runtime supplies the accessors. SuperXDetectorClass adds ConnectedChanged to the three detector
 * events, the shutter and the temperature control each raise StateChanged, and EdxTaskClass raises
 * events from two source interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		public virtual extern event ISuperXDetectorEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event ISuperXDetectorEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event ISuperXDetectorEvents_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event ISuperXDetectorEvents_ConnectedChangedEventHandler ConnectedChanged;
	}

	public partial class SuperXGunLensIntensityLimiterClass
	{
		public virtual extern event ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler IsEnabledChanged;
	}

	public partial class SuperXShutterClass
	{
		public virtual extern event ISuperXShutterEvents_StateChangedEventHandler StateChanged;
	}

	public partial class SuperXTemperatureControlClass
	{
		public virtual extern event ISuperXTemperatureControlEvents_StateChangedEventHandler StateChanged;
	}

	public partial class EdxDetector2Class
	{
		/// <summary>
		/// These handler types resolve in this namespace, so EdxDetector2Class events take this
		/// namespace's IDetector2Events delegates, not the core ones.
		/// </summary>
		public virtual extern event IDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event IDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event IDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
	}

	public partial class EdxTaskClass
	{
		/// <summary>
		/// OnStateChanged and OnError use the IEdxTaskEvents delegates, while OnStopped and
		/// OnFailed use the IEdxTaskEvents2 ones, so a subscriber must pass the matching delegate
		/// type.
		/// </summary>
		public virtual extern event IEdxTaskEvents_OnStateChangedEventHandler OnStateChanged;
		public virtual extern event IEdxTaskEvents_OnErrorEventHandler OnError;
		public virtual extern event IEdxTaskEvents2_OnStoppedEventHandler OnStopped;
		public virtual extern event IEdxTaskEvents2_OnFailedEventHandler OnFailed;
	}
}
