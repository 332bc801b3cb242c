/*
 * Declares the events of the sample-loader coclass wrappers, one for each event of the _Event
 * interface that the class's coclass interface extends. The events are extern and have no body:
 * the interop runtime supplies their add and remove, using the event provider named by
 * ComEventInterface where the event interface has one. ControlActionClass repeats the four
 * ControlActionBaseClass events and adds AvailabilityChanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
	public partial class ControlActionBaseClass
	{
		/// <summary>
		/// These handlers use the IControlActionBaseEvents delegates, which are separate types from
		/// the IControlActionEvents delegates of ControlActionClass even where the event names
		/// match.
		/// </summary>
		public virtual extern event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
	}

	public partial class ControlActionClass
	{
		public virtual extern event IControlActionEvents_ActionCompletedEventHandler ActionCompleted;
		public virtual extern event IControlActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged;
		public virtual extern event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged;
		public virtual extern event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated;
		public virtual extern event IControlActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	public partial class SampleLoader2Class
	{
		/// <summary>
		/// Both loader wrappers use the same ISampleLoaderEvents delegate, so one handler fits
		/// either version.
		/// </summary>
		public virtual extern event ISampleLoaderEvents_ReadyStateChangedEventHandler ReadyStateChanged;
	}

	public partial class SampleLoaderClass
	{
		public virtual extern event ISampleLoaderEvents_ReadyStateChangedEventHandler ReadyStateChanged;
	}

	public partial class TransferAction2Class
	{
		/// <summary>
		/// TransferAction2Class and TransferActionClass also share a single ITransferActionEvents
		/// delegate.
		/// </summary>
		public virtual extern event ITransferActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}

	public partial class TransferActionClass
	{
		public virtual extern event ITransferActionEvents_AvailabilityChangedEventHandler AvailabilityChanged;
	}
}
