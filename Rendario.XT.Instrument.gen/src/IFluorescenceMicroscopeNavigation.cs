/*
 * Managed declaration of a COM interface for a navigation object. It reads a state and a current
 * position, moves to a position (plain or in full range), stops, and returns three pairs of
 * minimum and maximum position limits through out doubles. The interface derives from IUnknown
 * only, so each call binds by its vtable slot, not by name. Reordering, inserting or removing
 * members shifts every later slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("738850AE-A4AF-4CBD-9CFC-DF21FDFDB0A3")]
	[TypeLibType(256)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFluorescenceMicroscopeNavigation
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		FluorescenceMicroscopeNavigationState GetState();

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetCurrentPosition();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveToPosition([In] double Position);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveToPositionInFullRange([In] double Position);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetPositionLimits([Out] out double minimumPosition, [Out] out double maximumPosition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetPositionLimitsPhysical([Out] out double minimumPosition, [Out] out double maximumPosition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetPositionLimitsLogical([Out] out double minimumPosition, [Out] out double maximumPosition);
	}
}
