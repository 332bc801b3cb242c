/*
 * Supplies explicit implementations of interface properties on the COM classes of the vacuum
 * library. Each getter is extern and marked InternalCall, so it has no C# body and the runtime
 * performs the call. The MarshalAs attributes say how each return value crosses from COM: BSTR to
 * string, interface pointers to typed interfaces or plain objects, and a SAFEARRAY to an object
 * array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenleFen
{
	public partial class CoVacuumChamberClass
	{
		/// <summary>
		/// This property is explicit, so it can be read only through an IVacuumChamber reference
		/// and not through the class type.
		/// </summary>
		extern string global::RenleFen.IVacuumChamber.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern enVacuumChamberState global::RenleFen.IVacuumChamber.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class coAirlockPumpClass
	{
		extern enAirlockTMPState global::RenleFen.IAirlockPump.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class coBufferCycleClass
	{
		extern enBufferCycleState global::RenleFen.IBufferCycle.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class coVacuum2Class
	{
		extern enVacuumState global::RenleFen.IVacuum2.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The holder insertion cycle arrives already typed as coHolderInsertionCycle, with both
		/// its properties and its events.
		/// </summary>
		extern coHolderInsertionCycle global::RenleFen.IVacuum2.HolderInsertionCycle { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		/// <summary>
		/// BufferCycle and ColdTrapDewar come back as bare IUnknown objects, so callers cast them
		/// to the interface they need, unlike HolderInsertionCycle and Gauges.
		/// </summary>
		extern object global::RenleFen.IVacuum2.BufferCycle { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern enColumnValvesState global::RenleFen.IVacuum2.ColumnValvesState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern IGaugeCollection global::RenleFen.IVacuum2.Gauges { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		/// <summary>
		/// A SAFEARRAY of IUnknown pointers becomes an object[], and each element is a separate COM
		/// object that has to be cast on its own.
		/// </summary>
		extern object[] global::RenleFen.IVacuum2.ChamberCollection { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]  get; }
		extern object global::RenleFen.IVacuum2.ColdTrapDewar { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
	}
}
