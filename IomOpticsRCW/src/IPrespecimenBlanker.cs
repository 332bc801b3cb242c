/*
 * Declares a COM interface, called through IUnknown rather than IDispatch, that exposes two
 * blanker objects and a read-only safety blanker state. The runtime maps each getter to a vtable
 * slot in declaration order, so the order of members must stay fixed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IomOpticsRCW
{
	[Guid("0d85d16b-2178-4872-8cbe-c868eb306334"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface IPrespecimenBlanker
	{
		[DispId(0x60010000)]
		object Blanker
		{
			// This getter returns a bare IUnknown, so the caller gets an untyped runtime wrapper
			// and must cast it to a concrete interface before use.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(0x60010001)]
		object GunHardwareBlanker
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60010002)]
		enSafetyBlankerState SafetyBlankerState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
