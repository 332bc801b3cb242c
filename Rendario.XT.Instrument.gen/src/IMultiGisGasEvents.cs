/*
 * Lists the notifications a gas channel sends its listeners. They cover changes to state,
 * temperatures, controllability, duty cycle, its limit and purge permission, each delivered as a
 * single value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
/// <summary>
/// This interface is dispatch-only (InterfaceType(2)), so calls arrive by DispId, and the numbers 1
/// to 8 must stay as declared.
/// </summary>
[ComImport]
[InterfaceType(2)]
[Guid("0DBCB5A6-EAB6-467E-B4B6-E6EB1593F650")]
[TypeLibType(4096)]
public interface IMultiGisGasEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnStateChanged([In] MultiGisGasState State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnActualTemperatureChanged([In] double ActualTemperature);

	/// <summary>
	/// Unlike the heater-indexed TargetTemperature property, this event carries no heater selector,
	/// only the temperature.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void OnTargetTemperatureChanged([In] double TargetTemperature);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnControllableChanged([In] bool ControllableChanged);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnDutyCycleChanged([In] double DutyCycle);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	void OnMaxTemperatureFromLimitChanged([In] double MaxTemperatureFromLimit);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	void OnPurgeAllowedChanged([In] bool Value);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	void OnDutyCycleLimitChanged([In] double DutyCycleLimit);
}
