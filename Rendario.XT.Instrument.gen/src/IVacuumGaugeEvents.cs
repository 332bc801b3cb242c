/*
 * Dispinterface sink through which the gauge reports changes to its state, pressure band, pressure
 * and color. Each event is matched by its DispId.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

/// <summary>
/// DefaultMember names the method with DispId 0, which makes OnStateChanged the sink's default
/// member.
/// </summary>
[DefaultMember("OnStateChanged")]
[Guid("44BFDD28-D394-4EDC-86FB-58F87BBACF83")]
[ComImport]
[TypeLibType((short)4096)]
[InterfaceType((short)2)]
public interface IVacuumGaugeEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(0)]
	void OnStateChanged([In] VacuumGaugeState State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnPressureBandChanged([In] VacuumPressureBand pressureBand);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnPressureChanged([In] double Pressure);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(100)]
	void OnColorChanged([In] VacuumDeviceColor Color);
}
