/*
 * Managed wrapper for a COM class found by the Guid attribute; both InternalCall methods forward
 * without arguments to the COM object, and IAberrationFreeImageBeamShiftEvents handlers can be
 * attached.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	[Guid("81E4F6F8-856A-45DC-B8CD-A29C234F499F"), ComImport, ComSourceInterfaces("IomOpticsRCW.IAberrationFreeImageBeamShiftEvents\x0\x0"), ClassInterface(ClassInterfaceType.None)]
	public partial class CoAberrationFreeImageBeamShiftClass : IAberrationFreeImageBeamShift, CoAberrationFreeImageBeamShift, IAberrationFreeImageBeamShiftEvents_Event
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();
	}
}


#pragma warning restore 1591
