/*
 * Declares the .NET event interfaces of the EDX acquisition objects. For each one,
 * ComEventInterface names the COM source interface and the provider class in this namespace that
 * implements add and remove. ComVisible(false) keeps the interface from being exposed to COM.
 * Subscribing through one of these interfaces therefore runs the provider's accessor rather than
 * any member of the COM object itself.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	/// <summary>
	/// The source interface is the core assembly's IDetector2Events, but the event interface, the
	/// provider and the handler delegates belong to this namespace. Detector classes here therefore
	/// keep their own copy of the three detector events.
	/// </summary>
	[ComEventInterface(typeof(IomAcquisitionCoreRCW.IDetector2Events), typeof(IDetector2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IDetector2Events_Event
	{
		event IDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		event IDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		event IDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
	}

	/// <summary>
	/// The task's events are split over two source interfaces, each with its own provider: this one
	/// carries OnStopped and OnFailed, and the next carries OnStateChanged and OnError.
	/// </summary>
	[ComEventInterface(typeof(IEdxTaskEvents2), typeof(IEdxTaskEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IEdxTaskEvents2_Event
	{
		event IEdxTaskEvents2_OnStoppedEventHandler OnStopped;
		event IEdxTaskEvents2_OnFailedEventHandler OnFailed;
	}

	[ComEventInterface(typeof(IEdxTaskEvents), typeof(IEdxTaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IEdxTaskEvents_Event
	{
		event IEdxTaskEvents_OnStateChangedEventHandler OnStateChanged;
		event IEdxTaskEvents_OnErrorEventHandler OnError;
	}

	/// <summary>
	/// Repeats the three detector events and adds ConnectedChanged, all with delegate types
	/// specific to the SuperX detector.
	/// </summary>
	[ComEventInterface(typeof(ISuperXDetectorEvents), typeof(ISuperXDetectorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXDetectorEvents_Event
	{
		event ISuperXDetectorEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		event ISuperXDetectorEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		event ISuperXDetectorEvents_InsertionStateChangedEventHandler InsertionStateChanged;
		event ISuperXDetectorEvents_ConnectedChangedEventHandler ConnectedChanged;
	}

	[ComEventInterface(typeof(ISuperXGunLensIntensityLimiterEvents), typeof(ISuperXGunLensIntensityLimiterEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXGunLensIntensityLimiterEvents_Event
	{
		event ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler IsEnabledChanged;
	}

	/// <summary>
	/// Intervened is the protector's only event; callers reach it through the SuperXProtector
	/// interface, which extends this one.
	/// </summary>
	[ComEventInterface(typeof(ISuperXProtectorEvents), typeof(ISuperXProtectorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXProtectorEvents_Event
	{
		event ISuperXProtectorEvents_IntervenedEventHandler Intervened;
	}

	[ComEventInterface(typeof(ISuperXShutterEvents), typeof(ISuperXShutterEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXShutterEvents_Event
	{
		event ISuperXShutterEvents_StateChangedEventHandler StateChanged;
	}

	[ComEventInterface(typeof(ISuperXTemperatureControlEvents), typeof(ISuperXTemperatureControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISuperXTemperatureControlEvents_Event
	{
		event ISuperXTemperatureControlEvents_StateChangedEventHandler StateChanged;
	}
}
