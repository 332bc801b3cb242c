/*
 * Declares the gun's class interfaces. Each pairs a method interface with its event interface, so
 * one reference offers both, and the CoClass attribute lets new on the interface create the named
 * class. The versioned pairs keep version 2 methods with version 2 events.
 */
using System;
using System.Runtime.InteropServices;

namespace IomGunRCW
{
	/// <summary>
	/// Feg1Source and FieldEmissionSource carry the same interface ID and the same base interfaces,
	/// so a COM object that supports one supports the other; they differ only in the class that new
	/// creates.
	/// </summary>
	[ComImport, Guid("33D55AB4-C494-4F2D-B0EE-DFA0FF347667"), CoClass(typeof(Feg1SourceClass))]
	public interface Feg1Source : IomGunRCW.IFieldEmissionSource, IomGunRCW.IFieldEmissionSourceEvents_Event
	{
	}

	[ComImport, Guid("33D55AB4-C494-4F2D-B0EE-DFA0FF347667"), CoClass(typeof(FieldEmissionSourceClass))]
	public interface FieldEmissionSource : IomGunRCW.IFieldEmissionSource, IomGunRCW.IFieldEmissionSourceEvents_Event
	{
	}

	/// <summary>
	/// The thermionic source is paired with its own events, which share the HighVoltageStateChanged
	/// and HighVoltageChanged names with the field emission source but use different delegate
	/// types.
	/// </summary>
	[ComImport, Guid("442451CA-87D7-4ED4-B270-C57181AA7C97"), CoClass(typeof(ThermionicSourceClass))]
	public interface ThermionicSource : IThermionicSource, IThermionicSourceEvents_Event
	{
	}

	[ComImport, Guid("5376BC72-1802-4CE4-8C5E-A4024DC56FF6"), CoClass(typeof(coFieldEmissionGunExtractionClass))]
	public interface coFieldEmissionGunExtraction : IFieldEmissionGunExtraction, IFieldEmissionGunExtractionEvents_Event
	{
	}

	/// <summary>
	/// This is version 2 of extraction; its events include OptimalVoltageChanged, which the first
	/// version lacks.
	/// </summary>
	[ComImport, Guid("C8D75685-A222-49E0-8B26-A72D83B07522"), CoClass(typeof(coFieldEmissionGunExtraction2Class))]
	public interface coFieldEmissionGunExtraction2 : IFieldEmissionGunExtraction2, IFieldEmissionGunExtractionEvents2_Event
	{
	}

	[ComImport, Guid("890BB3FF-7A34-4F70-86A0-00EDD6B481E4"), CoClass(typeof(coFieldEmissionGunFlashing2Class))]
	public interface coFieldEmissionGunFlashing2 : IFieldEmissionGunFlashing2, IFieldEmissionGunFlashingEvents2_Event
	{
	}

	[ComImport, Guid("6C6D045C-B80F-4AAD-A77C-C6208E05087B"), CoClass(typeof(coFieldEmissionGunFlashingClass))]
	public interface coFieldEmissionGunFlashing : IFieldEmissionGunFlashing, IFieldEmissionGunFlashingEvents_Event
	{
	}

	[ComImport, Guid("AEAD98D0-B235-4706-9CAD-3315F98D2B0F"), CoClass(typeof(coFieldEmissionGunFocusIndexClass))]
	public interface coFieldEmissionGunFocusIndex : IFieldEmissionGunFocusIndex, IFieldEmissionGunFocusIndexEvents_Event
	{
	}

	[ComImport, Guid("1A4E09F7-27C8-4B46-990F-25ECDF3548A5"), CoClass(typeof(coFieldEmissionGunStateClass))]
	public interface coFieldEmissionGunState : IFieldEmissionGunState, IFieldEmissionGunStateEvents_Event
	{
	}

	[ComImport, Guid("8B3CDB89-75F4-4E03-A7C0-0613E0B1CD99"), CoClass(typeof(coHighTension2Class))]
	public interface coHighTension2 : IHighTension2, IHighTension2Events_Event
	{
	}

	[ComImport, Guid("CF79463A-50EE-4716-8213-39264EDA54D5"), CoClass(typeof(coHighVoltageOffsetClass))]
	public interface coHighVoltageOffset : IHighVoltageOffset, IHighVoltageOffsetEvents_Event
	{
	}

	/// <summary>
	/// Pairs ISourceStateControl with its events; the class it creates is
	/// coSourceStateControlEventsClass.
	/// </summary>
	[ComImport, Guid("22BB4BDC-2EB7-43D5-BF5F-DF713124372B"), CoClass(typeof(coSourceStateControlEventsClass))]
	public interface coSourceStateControlEvents : ISourceStateControl, ISourceStateControlEvents_Event
	{
	}

	[ComImport, Guid("F65AA0BB-39F8-47A1-9BDC-6D15105C44F0"), CoClass(typeof(coSourceWobblerClass))]
	public interface coSourceWobbler : ISourceWobbler, ISourceWobblerEvents_Event
	{
	}
}
