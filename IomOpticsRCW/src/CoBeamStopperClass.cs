/*
 * Managed wrapper for a COM class found by the Guid attribute; every method takes no arguments and
 * forwards through InternalCall to the COM object, and IBeamStopperEvents handlers can be
 * attached.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	[ComSourceInterfaces("IomOpticsRCW.IBeamStopperEvents\x0\x0"), Guid("1187DBF0-B81A-4696-9AC2-7891700AB0CA"), ClassInterface(ClassInterfaceType.None), ComImport]
	public partial class CoBeamStopperClass : IBeamStopper, CoBeamStopper, IBeamStopperEvents_Event
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Insert();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Retract();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InsertHalfway();
		/// <summary>
		/// Each movement comes as one call and as a Begin and Wait pair; the wrapper passes each
		/// call through and enforces no order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsertion();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetraction();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginHalfwayInsertion();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitInsertion();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitRetraction();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitHalfwayInsertion();
	}
}


#pragma warning restore 1591
