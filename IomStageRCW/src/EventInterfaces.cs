/*
 * Defines two stage event delegates and the .NET event interfaces over the stage's outgoing COM
 * interfaces. ComEventInterface on each interface names the source interface and the provider that
 * the runtime uses to add or remove handlers. Every interface has one event except
 * IStageEvents_Event, which gathers eight covering state, position, holder and cable.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
	/// <summary>
	/// The name arrives as a BStr and is converted to a managed string before the handler runs.
	/// </summary>
	[ComVisible(false)]
	public delegate void IStageEvents_SelectedHolderChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Name);

	/// <summary>
	/// Takes three input values, two integers and a string converted from BStr; nothing is returned
	/// to the source.
	/// </summary>
	[ComVisible(false)]
	public delegate void IStageProgressEvents_ProgressChangedEventHandler([In] int progressId, [In] int progress, [In, MarshalAs(UnmanagedType.BStr)] string userInformation);

	[ComEventInterface(typeof(IAxisLimitsEvents), typeof(IAxisLimitsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IAxisLimitsEvents_Event
	{
		event IAxisLimitsEvents_PositionLimitsChangedEventHandler PositionLimitsChanged;
	}

	[ComEventInterface(typeof(ICompucentricityEvents), typeof(ICompucentricityEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICompucentricityEvents_Event
	{
		event ICompucentricityEvents_ActivationChangedEventHandler ActivationChanged;
	}

	[ComEventInterface(typeof(ISpecimenHolderExchangeEvents), typeof(ISpecimenHolderExchangeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISpecimenHolderExchangeEvents_Event
	{
		event ISpecimenHolderExchangeEvents_StateChangedEventHandler StateChanged;
	}

	/// <summary>
	/// Carries the changes in holder ID availability, the counterpart of
	/// ISpecimenHolderId.IsHolderIdAvailable.
	/// </summary>
	[ComEventInterface(typeof(ISpecimenHolderIdEvents), typeof(ISpecimenHolderIdEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISpecimenHolderIdEvents_Event
	{
		event ISpecimenHolderIdEvents_HolderIdAvailabilityChangedEventHandler HolderIdAvailabilityChanged;
	}

	[ComEventInterface(typeof(ISpecimenHolderPresenceDetectionEvents), typeof(ISpecimenHolderPresenceDetectionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISpecimenHolderPresenceDetectionEvents_Event
	{
		event ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler detectionResult;
	}

	[ComEventInterface(typeof(ISpecimenHolderSafetyEvents), typeof(ISpecimenHolderSafetyEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISpecimenHolderSafetyEvents_Event
	{
		event ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler ExchangeSafetyChanged;
	}

	/// <summary>
	/// Eight events, each with its own delegate type, and IStageEvents_EventProvider forwards each
	/// of them.
	/// </summary>
	[ComEventInterface(typeof(IStageEvents), typeof(IStageEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IStageEvents_Event
	{
		event IStageEvents_StateChangedEventHandler StateChanged;
		event IStageEvents_PositionChangedEventHandler PositionChanged;
		event IStageEvents_HolderDetectedEventHandler HolderDetected;
		event IStageEvents_CableDetectedEventHandler CableDetected;
		event IStageEvents_SelectHolderEventHandler SelectHolder;
		event IStageEvents_SelectedHolderChangedEventHandler SelectedHolderChanged;
		event IStageEvents_RemoveHolderEventHandler RemoveHolder;
		event IStageEvents_ConnectCableEventHandler ConnectCable;
	}

	/// <summary>
	/// The handler receives the progress identifier, the progress value and the user information
	/// text that the delegate above declares.
	/// </summary>
	[ComEventInterface(typeof(IStageProgressEvents), typeof(IStageProgressEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IStageProgressEvents_Event
	{
		event IStageProgressEvents_ProgressChangedEventHandler ProgressChanged;
	}
}
