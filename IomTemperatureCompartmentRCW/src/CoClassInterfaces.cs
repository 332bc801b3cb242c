/*
 * Declares the coclass interfaces through which clients create and use the temperature compartment
 * COM objects. Each one pairs a method interface with an _Event interface and names, in its
 * CoClass attribute, the class to instantiate. Because of the CoClass attribute, C# allows new on
 * the interface itself, which creates the named class; for example, new Dewar() yields a
 * DewarClass. The Guid is the interface identifier the runtime asks the COM object for when a
 * reference is cast to the interface.
 */
using System;
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[ComImport, Guid("8B983C66-546E-4CDC-A254-F964678C4DE2"), CoClass(typeof(CryoCycleAction2Class))]
	public interface CryoCycleAction2 : ICryoCycleAction2, ICryoCycleActionEvents_Event
	{
	}

	[ComImport, Guid("16DD59D3-302D-41EF-AA2A-27B1FFF0AE16"), CoClass(typeof(ControlActionBaseClass))]
	public interface ControlActionBase : IControlActionBase, IControlActionBaseEvents_Event
	{
	}

	[ComImport, Guid("55DD7A53-3700-45BA-A2CA-9CBA1A82A339"), CoClass(typeof(ControlActionClass))]
	public interface ControlAction : IControlAction, IControlActionEvents_Event
	{
	}

	[ComImport, Guid("E5D041B3-9AA8-4D09-B28A-45DCC7C98DE0"), CoClass(typeof(CompartmentRecovery2Class))]
	public interface CompartmentRecovery2 : ICompartmentRecovery2, ICompartmentRecoveryEvents_Event
	{
	}

	[ComImport, Guid("F8E3321D-7E9A-47FB-8911-758348566291"), CoClass(typeof(Dewar2Class))]
	public interface Dewar2 : IDewar2, IDewarEvents_Event
	{
	}

	[ComImport, Guid("3A530FBF-39A9-48EF-91AD-C8FACBC1AAEC"), CoClass(typeof(CompartmentInfo2Class))]
	public interface CompartmentInfo2 : ICompartmentInfo2, ICompartmentInfoEvents_Event
	{
	}

	[ComImport, Guid("84774EEC-E441-4F06-8877-2C6A751DDFBA"), CoClass(typeof(CompartmentRecoveryClass))]
	public interface CompartmentRecovery : ICompartmentRecovery, ICompartmentRecoveryEvents_Event
	{
	}

	[ComImport, Guid("BAE158F9-5A11-48B6-AF19-079609B01D04"), CoClass(typeof(AutoFill2Class))]
	public interface AutoFill2 : IAutoFill2, IAutoFillEvents2_Event
	{
	}

	[ComImport, Guid("75084C24-6FF1-414B-B83A-8B9F2AEB94A2"), CoClass(typeof(CryoCycleActionClass))]
	public interface CryoCycleAction : ICryoCycleAction, ICryoCycleActionEvents_Event
	{
	}

	/// <summary>
	/// GoToSpecificTemperatureAction takes its events from IControlActionBaseEvents_Event, not from
	/// an event set of its own, so it raises the same four events as ControlActionBase.
	/// </summary>
	[ComImport, Guid("0CF83770-9AEE-466D-BF8E-36835326E665"), CoClass(typeof(GoToSpecificTemperatureActionClass))]
	public interface GoToSpecificTemperatureAction : IGoToSpecificTemperatureAction, IControlActionBaseEvents_Event
	{
	}

	[ComImport, Guid("FC4D352D-E485-49D0-8EF1-CE5E990A5F56"), CoClass(typeof(DewarClass))]
	public interface Dewar : IDewar, IDewarEvents_Event
	{
	}

	[ComImport, Guid("33B4AD56-6C9A-4CFC-A5A1-13440BF889A1"), CoClass(typeof(ControlActionBase2Class))]
	public interface ControlActionBase2 : IControlActionBase2, IControlActionBaseEvents_Event
	{
	}

	[ComImport, Guid("AB4D9014-6E5C-4B14-BD31-3375DCBAF8FD"), CoClass(typeof(CompartmentInfoClass))]
	public interface CompartmentInfo : ICompartmentInfo, ICompartmentInfoEvents_Event
	{
	}

	/// <summary>
	/// AutoFill and AutoFill2 pair with different event interfaces, and only AutoFill2 gets the
	/// coolant supply event.
	/// </summary>
	[ComImport, Guid("F693FD24-EF5F-4485-A2A4-3987FB692EE7"), CoClass(typeof(AutoFillClass))]
	public interface AutoFill : IAutoFill, IAutoFillEvents_Event
	{
	}

	[ComImport, Guid("6500CD83-74E5-461B-9628-E2BB23D222A3"), CoClass(typeof(ControlAction2Class))]
	public interface ControlAction2 : IControlAction2, IControlActionEvents_Event
	{
	}
}
