/*
 * Dispinterface sink through which the Igp device reports changes to its state, pressure band,
 * pressure and color. Each event is matched by its DispId.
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
[Guid("0B711A68-E511-49B4-A0CC-5ABAA7FB98BD")]
[ComImport]
[TypeLibType((short)4096)]
[DefaultMember("OnStateChanged")]
[InterfaceType((short)2)]
public interface IVacuumIgpEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(0)]
	void OnStateChanged([In] VacuumIgpState State);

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
