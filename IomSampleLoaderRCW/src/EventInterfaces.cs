/*
 * Exposes the sample loader's outgoing COM interfaces as .NET events. ComEventInterface names the
 * source interface and the provider class whose accessors the runtime uses when a handler is added
 * or removed. FHidden marks the interfaces as hidden from type-library browsers, and
 * ComVisible(false) keeps them out of COM.
 */
using System;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
	[ComEventInterface(typeof(IControlActionBaseEvents), typeof(IControlActionBaseEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IControlActionBaseEvents_Event
	{
		event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted;
		event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
	}

	/// <summary>
	/// Repeats the four events of the base interface, typed with the IControlActionEvents
	/// delegates, and adds AvailabilityChanged.
	/// </summary>
	[ComEventInterface(typeof(IControlActionEvents), typeof(IControlActionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IControlActionEvents_Event
	{
		event IControlActionEvents_ActionCompletedEventHandler ActionCompleted;
		event IControlActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		event IControlActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISampleLoaderEvents_Event
	{
		/// <summary>
		/// ReadyStateChanged is the only event, and both SampleLoader and SampleLoader2 extend this
		/// interface.
		/// </summary>
		event ISampleLoaderEvents_ReadyStateChangedEventHandler ReadyStateChanged;
	}

	/// <summary>
	/// A single event, which TransferAction and TransferAction2 both extend.
	/// </summary>
	[ComEventInterface(typeof(ITransferActionEvents), typeof(ITransferActionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ITransferActionEvents_Event
	{
		event ITransferActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}
}
