/*
 * IUnknown-based COM interface that reads a gauge's state, pressure band, pressure, relative value
 * and color. Calls go by vtable slot, so declaration order must match the native interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComImport]
[TypeLibType((short)256)]
[InterfaceType((short)1)]
[Guid("F646BB0C-716B-4B2E-8F5D-BE77E64BD5F3")]
public interface IVacuumGauge
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetState(out VacuumGaugeState pState);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetPressureBand(out VacuumPressureBand pPressureBand);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetPressure(out double pdPressurePa);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetRelativeValue(out double percentage);

	/// <summary>
	/// The return value maps to the COM out-retval parameter, and a failing HRESULT is thrown as an
	/// exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	VacuumDeviceColor GetDeviceColor();
}
