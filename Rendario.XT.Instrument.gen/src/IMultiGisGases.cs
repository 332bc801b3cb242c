/*
 * Coordinates a set of gases on a COM object. It gives indexed access to each MultiGisGas and
 * issues inject, stop and purge commands. It also waits for a group state, looks up gases by
 * application name, and reads or writes heater-indexed temperatures for the injector.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComImport]
[TypeLibType(4160)]
[Guid("6F518CCA-7AF3-45CD-B799-41777D1F38B3")]
public interface IMultiGisGases
{
	/// <summary>
	/// Same shape as IMultiGisGas.WaitForState, but typed on the group-level MultiGisGasesState
	/// enum.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	MultiGisGasesState WaitForState([In] MultiGisGasesState State, [In] int TimeOut);

	/// <summary>
	/// Returns the MultiGisGas at Index as a COM interface pointer; the signature gives no bound on
	/// Index.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Interface)]
	MultiGisGas get_ItemByIndex([In] int Index);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	void Inject();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	void Stop();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	void Purge();

	/// <summary>
	/// Takes the application name as a BSTR and returns a string array for that name.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	string[] GetGasesInApplication([In][MarshalAs(UnmanagedType.BStr)] string GasApplication);

	/// <summary>
	/// ActualTemperature is read-only at DispId 13, while TargetTemperature at DispId 14 has both
	/// halves. Both are keyed by MultiGisInjectorHeaters, not MultiGisGasHeaters.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(13)]
	double get_ActualTemperature([In] MultiGisInjectorHeaters HeaterSelect);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(14)]
	double get_TargetTemperature([In] MultiGisInjectorHeaters HeaterSelect);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(14)]
	void set_TargetTemperature([In] MultiGisInjectorHeaters HeaterSelect, [In] double TargetTemperature);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(15)]
	void GetTemperatureLimits([In] MultiGisInjectorHeaters HeaterSelect, out double LowerMin, out double LowerMax, out double UpperMin, out double UpperMax);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(16)]
	void SetTemperatureLimits([In] MultiGisInjectorHeaters HeaterSelect, [In] double LowerMin, [In] double LowerMax, [In] double UpperMin, [In] double UpperMax);
}
