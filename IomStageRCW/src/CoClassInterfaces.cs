/*
 * Ties each stage coclass to the interface that clients create, with the IID in Guid and the class
 * to create in CoClass. Five of the six interfaces also extend an _Event interface, so members and
 * events share one reference.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
	[ComImport, Guid("B6C17B0E-B18B-49F6-9602-211F1E95DD7F"), CoClass(typeof(AxisLimitsClass))]
	public interface AxisLimits : IAxisLimits, IAxisLimitsEvents_Event
	{
	}

	[ComImport, Guid("B5CEA7CC-9092-481E-9030-9D763359E0FD"), CoClass(typeof(CompucentricityClass))]
	public interface Compucentricity : ICompucentricity, ICompucentricityEvents_Event
	{
	}

	[ComImport, Guid("ACBC99A1-CC77-4227-B87D-EF51FF7EB52D"), CoClass(typeof(SpecimenHolderExchangeClass))]
	public interface SpecimenHolderExchange : ISpecimenHolderExchange, ISpecimenHolderExchangeEvents_Event
	{
	}

	[ComImport, Guid("7B9D6078-E72A-4896-8A37-F24BC61683D0"), CoClass(typeof(SpecimenHolderSafetyClass))]
	public interface SpecimenHolderSafety : ISpecimenHolderSafety, ISpecimenHolderSafetyEvents_Event
	{
	}

	/// <summary>
	/// Stage extends only IStage and no _Event interface, so a Stage reference has no events as
	/// members.
	/// </summary>
	[ComImport, Guid("A313334A-23F6-4DE3-8FA3-B7098435D25C"), CoClass(typeof(StageClass))]
	public interface Stage : IStage
	{
	}

	/// <summary>
	/// The interface name drops "Presence" from its base ISpecimenHolderPresenceDetection, and
	/// creating it yields a SpecimenHolderDetectionClass.
	/// </summary>
	[ComImport, Guid("EFD2035E-D8C3-4B57-A977-EB0D9E2F6DEA"), CoClass(typeof(SpecimenHolderDetectionClass))]
	public interface SpecimenHolderDetection : ISpecimenHolderPresenceDetection, ISpecimenHolderPresenceDetectionEvents_Event
	{
	}
}
