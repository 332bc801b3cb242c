/*
 * Controls one gas channel on a COM object. It switches the channel on and off, blocks until a
 * state is reached, and reads or writes per-heater target temperatures and limits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComImport]
[Guid("3A2506FC-7871-46B8-BA96-F33F249A85DE")]
[TypeLibType(4160)]
public interface IMultiGisGas
{
	/// <summary>
	/// Takes the awaited State and a TimeOut, and hands back a MultiGisGasState rather than a bool.
	/// The signature does not fix the unit of TimeOut.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	MultiGisGasState WaitForState([In] MultiGisGasState State, [In] int TimeOut);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void On();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void Off();

	/// <summary>
	/// Target temperature is an indexed property keyed by MultiGisGasHeaters; the getter and setter
	/// share DispId 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(9)]
	double get_TargetTemperature([In] MultiGisGasHeaters HeaterSelect);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(9)]
	void set_TargetTemperature([In] MultiGisGasHeaters HeaterSelect, [In] double TargetTemperature);

	/// <summary>
	/// The four bounds come back through out parameters, so the caller supplies the variables;
	/// SetTemperatureLimits takes them in the same order.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(16)]
	void GetTemperatureLimits([In] MultiGisGasHeaters HeaterSelect, out double LowerMin, out double LowerMax, out double UpperMin, out double UpperMax);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(17)]
	void SetTemperatureLimits([In] MultiGisGasHeaters HeaterSelect, [In] double LowerMin, [In] double LowerMax, [In] double UpperMin, [In] double UpperMax);
}
