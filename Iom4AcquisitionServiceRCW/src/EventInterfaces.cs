/*
 * Declares the .NET event interfaces for the acquisition service's outgoing COM interfaces, along
 * with the handler type for calibration progress text. Each interface's ComEventInterface
 * attribute ties it to its source interface and to the provider class the runtime uses when a
 * handler is added or removed. ComVisible(false) and FHidden keep these types to managed callers.
 * The coclass interfaces inherit them, which is how events appear on types such as Calibration and
 * the SuperX services.
 */
using System;
using System.Runtime.InteropServices;

namespace Iom4AcquisitionServiceRCW
{
	/// <summary>
	/// The progress text arrives as a BStr and is marshalled to a string before the handler runs,
	/// so a handler works with ordinary .NET text.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICalibrationEvents_ProgressInfoChangedEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string progressInfo);

	/// <summary>
	/// Calibration reports status, progress, progress text and precondition status as four separate
	/// events; a handler on one receives none of the others.
	/// </summary>
	[ComEventInterface(typeof(ICalibrationEvents), typeof(ICalibrationEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICalibrationEvents_Event
	{
		event ICalibrationEvents_StatusChangedEventHandler StatusChanged;
		event ICalibrationEvents_ProgressChangedEventHandler ProgressChanged;
		event ICalibrationEvents_ProgressInfoChangedEventHandler ProgressInfoChanged;
		event ICalibrationEvents_PreconditionStatusChangedEventHandler PreconditionStatusChanged;
	}

	[ComEventInterface(typeof(IEdxTraceEvents), typeof(IEdxTraceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IEdxTraceEvents_Event
	{
		event IEdxTraceEvents_IsBusyChangedEventHandler IsBusyChanged;
	}

	[ComEventInterface(typeof(IEdxTraceExportEvents), typeof(IEdxTraceExportEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IEdxTraceExportEvents_Event
	{
		/// <summary>
		/// Same event name as on IEdxTraceEvents_Event but a distinct handler type, so a delegate
		/// built for one cannot be added to the other without first being wrapped.
		/// </summary>
		event IEdxTraceExportEvents_IsBusyChangedEventHandler IsBusyChanged;
	}

	[ComEventInterface(typeof(IFruInfoEvents), typeof(IFruInfoEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFruInfoEvents_Event
	{
		event IFruInfoEvents_FruInfoChangedEventHandler FruInfoChanged;
	}

	[ComEventInterface(typeof(IScanAlignmentsEvents), typeof(IScanAlignmentsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IScanAlignmentsEvents_Event
	{
		event IScanAlignmentsEvents_OnScanAlignmentChangedEventHandler OnScanAlignmentChanged;
	}

	[ComEventInterface(typeof(ISuperXDetectorServiceEvents), typeof(ISuperXDetectorServiceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXDetectorServiceEvents_Event
	{
		event ISuperXDetectorServiceEvents_IsAutoConnectEnabledStateChangedEventHandler IsAutoConnectEnabledStateChanged;
	}

	[ComEventInterface(typeof(ISuperXProtectorServiceEvents), typeof(ISuperXProtectorServiceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXProtectorServiceEvents_Event
	{
		event ISuperXProtectorServiceEvents_OverdoseLimiterStateChangedEventHandler OverdoseLimiterStateChanged;
	}

	[ComEventInterface(typeof(ISuperXSegmentServiceEvents), typeof(ISuperXSegmentServiceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXSegmentServiceEvents_Event
	{
		event ISuperXSegmentServiceEvents_InsertPositionCalibrationStateChangedEventHandler InsertPositionCalibrationStateChanged;
	}

	/// <summary>
	/// Each SuperX service interface here has exactly one state-change event, and its class
	/// declares that event with the same handler type.
	/// </summary>
	[ComEventInterface(typeof(ISuperXShutterServiceEvents), typeof(ISuperXShutterServiceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXShutterServiceEvents_Event
	{
		event ISuperXShutterServiceEvents_IsAutoShutterEnabledChangedEventHandler IsAutoShutterEnabledChanged;
	}
}
