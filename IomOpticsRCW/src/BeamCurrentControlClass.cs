/*
 * Managed wrapper for a COM class found by the Guid attribute: each InternalCall method forwards
 * straight to the COM object, and ComSourceInterfaces lets .NET handlers attach to
 * IBeamCurrentControlEvents.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	[ComImport, Guid("B534EAC0-50C2-4E2C-A679-F83FA7F607D8"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IomOpticsRCW.IBeamCurrentControlEvents\x0\x0")]
	public partial class BeamCurrentControlClass : IBeamCurrentControl, BeamCurrentControl, IBeamCurrentControlEvents_Event
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetMinimumBeamCurrent();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetMaximumBeamCurrent();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetPredictedBeamCurrent();
		/// <summary>
		/// val is marked In, so it is passed to the COM object and never copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartSetBeamCurrent( [In] double val);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitSetBeamCurrentSettled();
	}
}


#pragma warning restore 1591
