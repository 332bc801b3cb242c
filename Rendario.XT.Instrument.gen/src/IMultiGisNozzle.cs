/*
 * Drives a retractable gas nozzle. It covers insert and retract, venting, absolute and jog motion,
 * homing, saving the insert position and waiting for a nozzle state.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
/// <summary>
/// InterfaceType(1) makes this IUnknown-based, so calls go through vtable slots in declaration
/// order. Reordering or inserting members shifts every later slot.
/// </summary>
[ComImport]
[Guid("61F848A8-4A84-4BA9-8029-D55A2090B6A4")]
[InterfaceType(1)]
[TypeLibType(256)]
public interface IMultiGisNozzle : IRetractableDevice
{
	/// <summary>
	/// Insert and Retract are redeclared with new because a ComImport interface does not take over
	/// its base's vtable slots, so they must be listed here.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Insert();

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Retract();

	[MethodImpl(MethodImplOptions.InternalCall)]
	MultiGisNozzleState WaitForNozzleState([In] MultiGisNozzleState State, [In] int TimeOut);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void Vent();

	[MethodImpl(MethodImplOptions.InternalCall)]
	MultiGisNozzlePosition GetPosition([In] MultiGisNozzleCoordinateSystem coordinateSystem);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetPosition([In] MultiGisNozzlePosition Position);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void SaveInsertPosition();

	/// <summary>
	/// Jog reuses MultiGisNozzlePosition to carry a velocity rather than a position.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Jog([In] MultiGisNozzlePosition velocity);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void StopMove();

	[MethodImpl(MethodImplOptions.InternalCall)]
	void Home();

	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetMotionOverride();
}
