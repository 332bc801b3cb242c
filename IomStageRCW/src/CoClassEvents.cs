/*
 * Declares the events of the stage coclass wrappers: one event per class, typed with the delegate
 * of its outgoing interface. Like the other extern events, they have no body, and the interop
 * runtime supplies their add and remove.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
	public partial class AxisLimitsClass
	{
		public virtual extern event IAxisLimitsEvents_PositionLimitsChangedEventHandler PositionLimitsChanged;
	}

	public partial class CompucentricityClass
	{
		public virtual extern event ICompucentricityEvents_ActivationChangedEventHandler ActivationChanged;
	}

	public partial class SpecimenHolderExchangeClass
	{
		public virtual extern event ISpecimenHolderExchangeEvents_StateChangedEventHandler StateChanged;
	}

	public partial class SpecimenHolderSafetyClass
	{
		public virtual extern event ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler ExchangeSafetyChanged;
	}

	public partial class SpecimenHolderDetectionClass
	{
		/// <summary>
		/// Keeps the lower-case name of the ISpecimenHolderPresenceDetectionEvents method that it
		/// reports.
		/// </summary>
		public virtual extern event ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler detectionResult;
	}
}
