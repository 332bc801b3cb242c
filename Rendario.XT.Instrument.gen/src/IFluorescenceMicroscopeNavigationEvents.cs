/*
 * Callback dispinterface for a navigation object, covering state changes and changes to the
 * physical and logical minimum/maximum pairs. Callbacks on an IDispatch-only interface are found
 * by DispId, so the ids must stay fixed while declaration order does not matter. DefaultMember
 * names OnStateChanged because it carries DispId 0.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(4096)]
	[Guid("717A5B13-44D4-4A3B-94BD-7B15F02AF5CF")]
	[DefaultMember("OnStateChanged")]
	public interface IFluorescenceMicroscopeNavigationEvents
	{
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStateChanged([In] FluorescenceMicroscopeNavigationState State);

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPositionLimitsPhysicalChanged([In] double minimumPosition, [In] double maximumPosition);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPositionLimitsLogicalChanged([In] double minimumPosition, [In] double maximumPosition);
	}
}
