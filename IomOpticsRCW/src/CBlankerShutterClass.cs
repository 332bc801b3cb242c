/*
 * Managed wrapper for a COM class found by the Guid attribute, adding one IBlankerShutter2
 * property and IBlankerShutterEvents handlers.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	[ComSourceInterfaces("IomOpticsRCW.IBlankerShutterEvents\x0\x0"), ComImport, ClassInterface(ClassInterfaceType.None), Guid("B597BFB0-6772-46A6-9E88-4C76591F6B38")]
	public partial class CBlankerShutterClass : IBlankerShutter, CBlankerShutter, IBlankerShutterEvents_Event, IBlankerShutter2
	{
		// Properties
		extern bool IBlankerShutter2.SoftwareShutterControlOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
get;
			// Implemented explicitly, so callers must cast to IBlankerShutter2; [param: In] only
			// passes the value in.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}


#pragma warning restore 1591
