/*
 * IUnknown-based COM interface that reads an Igp device's state, pressure band, pressure, relative
 * value and color. Calls go by vtable slot, so declaration order must match the native interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComImport]
[TypeLibType((short)256)]
[Guid("74C919F8-329E-45DB-8960-FCA67BCB5E39")]
[InterfaceType((short)1)]
public interface IVacuumIgp
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetState(out VacuumIgpState pState);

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
