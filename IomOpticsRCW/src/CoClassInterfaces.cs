/*
 * Declares the creatable COM types of the optics library as interfaces, each joining a functional
 * interface to its event interface. The ComImport, Guid and CoClass attributes let C# code write
 * new Column2_2() and similar; the compiler turns this into creation of the named class. The
 * resulting object serves both for calling members and for attaching events. IomOpticsConnection
 * and FieldOfViewCollection inherit no event interface, so they expose no events.
 */
using System;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// Each Guid is the interface identity used when the object is queried, so it must stay paired
	/// with its interface.
	/// </summary>
	[ComImport, Guid("31F597E4-56D5-47C8-8035-913B47F8B9CF"), CoClass(typeof(Column2_2Class))]
	public interface Column2_2 : IColumn2_2, IColumn2Events_Event
	{
	}

	[ComImport, Guid("F4EC18B0-F8A5-4C83-8FC9-9D407D22BC46"), CoClass(typeof(IomOpticsConnectionClass))]
	public interface IomOpticsConnection : IIomOpticsConnection
	{
	}

	[ComImport, Guid("2C4CA8D4-254B-4ACA-849D-B69308D96ADB"), CoClass(typeof(OpticsWobblerClass))]
	public interface OpticsWobbler : IOpticsWobbler, IOpticsWobblerEvents_Event
	{
	}

	[ComImport, Guid("4E0D3E95-7EBA-4896-B404-0ACE211FE3DF"), CoClass(typeof(BeamCurrentControlClass))]
	public interface BeamCurrentControl : IBeamCurrentControl, IBeamCurrentControlEvents_Event
	{
	}

	[ComImport, Guid("68ABB766-8823-47FD-9101-9803E0C0C3B9"), CoClass(typeof(Column2_1Class))]
	public interface Column2_1 : IColumn2_1, IColumn2Events_Event
	{
	}

	[ComImport, Guid("D41D7DE0-D459-4AC4-A5BC-AB62D1E40CF5"), CoClass(typeof(CoOpticsDegradation2Class))]
	public interface CoOpticsDegradation2 : IOpticsDegradation2, IOpticsDegradationEvents_Event
	{
	}

	/// <summary>
	/// The name says version 2, but it inherits ITemFocus3 and its events; numbers in these coclass
	/// names do not track the interface numbers.
	/// </summary>
	[ComImport, Guid("41FEE983-9C0A-4394-8129-F238ABC025D5"), CoClass(typeof(CoTemFocus2Class))]
	public interface CoTemFocus2 : ITemFocus3, ITemFocus3Events_Event
	{
	}

	/// <summary>
	/// Inherits its collection interface from the IomOpticsSharedRCW namespace, so that assembly
	/// must be referenced to use this type.
	/// </summary>
	[ComImport, Guid("9E995146-6E5E-4A55-A9AD-BCA67BA2CF0B"), CoClass(typeof(FieldOfViewCollectionClass))]
	public interface FieldOfViewCollection : IomOpticsSharedRCW.IFieldOfViewCollection
	{
	}

	[ComImport, Guid("CDD36C32-EE1F-4BB2-A023-CB5CFBD68AE0"), CoClass(typeof(CoStemFocus2Class))]
	public interface CoStemFocus2 : IStemFocus3, IStemFocus3Events_Event
	{
	}

	[ComImport, Guid("791FF03E-9A11-4E87-999E-6A9DC51E27EA"), CoClass(typeof(BlankerClass))]
	public interface Blanker : IBlanker, IBlankerEvents_Event
	{
	}

	[ComImport, Guid("B597BFB0-6772-46A6-9E88-4C76591F6B38"), CoClass(typeof(CBlankerShutterClass))]
	public interface CBlankerShutter : IBlankerShutter, IBlankerShutterEvents_Event
	{
	}

	[ComImport, Guid("AE1A75B2-B91C-4C40-AD34-5E05F25E971A"), CoClass(typeof(CoCmosProtectorDoseClass))]
	public interface CoCmosProtectorDose : ICmosProtectorDose, ICmosProtectorDoseEvents_Event
	{
	}

	[ComImport, Guid("BBBB964D-2694-4515-9722-ADFD001A5D80"), CoClass(typeof(CoOptics2Class))]
	public interface CoOptics2 : IOptics2, IOptics2Events_Event
	{
	}

	[ComImport, Guid("74A9F6C6-6305-49A0-81E7-0C06199802CD"), CoClass(typeof(Column2_3Class))]
	public interface Column2_3 : IColumn2_3, IColumn2Events_Event
	{
	}

	[ComImport, Guid("DAD52396-6CC9-4F9F-B3D1-583118614C3C"), CoClass(typeof(CoOpticsDegradationClass))]
	public interface CoOpticsDegradation : IOpticsDegradation, IOpticsDegradationEvents_Event
	{
	}

	[ComImport, Guid("CBC826CA-0556-486D-9A6D-E6CF54E95F0A"), CoClass(typeof(Column2_5Class))]
	public interface Column2_5 : IColumn2_5, IColumn2Events_Event
	{
	}

	/// <summary>
	/// Column2_6 and Column2_7 inherit IColumn2Events2_Event rather than IColumn2Events_Event, so
	/// their events use the second set of delegate types.
	/// </summary>
	[ComImport, Guid("97940049-82A6-4A43-8021-5BFD946DCAF4"), CoClass(typeof(Column2_6Class))]
	public interface Column2_6 : IColumn2_6, IColumn2Events2_Event
	{
	}

	[ComImport, Guid("DFC2FF10-5CAF-4021-9263-F9C68BC83233"), CoClass(typeof(Column2_7Class))]
	public interface Column2_7 : IColumn2_7, IColumn2Events2_Event
	{
	}

	[ComImport, Guid("46951B6E-6903-43E6-AD47-B9F45532AEDD"), CoClass(typeof(Column2_4Class))]
	public interface Column2_4 : IColumn2_4, IColumn2Events_Event
	{
	}

	[ComImport, Guid("492A3565-024A-47D3-AAFA-E8CA08F83420"), CoClass(typeof(CoAberrationFreeImageBeamShiftClass))]
	public interface CoAberrationFreeImageBeamShift : IAberrationFreeImageBeamShift, IAberrationFreeImageBeamShiftEvents_Event
	{
	}

	[ComImport, Guid("EA53321E-FD44-4669-8119-3E6AF1335A50"), CoClass(typeof(CoBeamStopperClass))]
	public interface CoBeamStopper : IBeamStopper, IBeamStopperEvents_Event
	{
	}
}
