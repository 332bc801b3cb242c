/*
 * Managed wrapper for a COM class found by the Guid attribute; its InternalCall members forward
 * straight to the COM object, and handlers can attach to IBlankerEvents.
 */
#pragma warning disable 1591

namespace IomOpticsRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	[ClassInterface(ClassInterfaceType.None), Guid("9C69B86A-6964-41E0-AFA2-BDFD20544B68"), ComImport, ComSourceInterfaces("IomOpticsRCW.IBlankerEvents\x0\x0")]
	public partial class BlankerClass : IBlanker, Blanker, IBlankerEvents_Event
	{
        /// <summary>
        /// Read-only, since only a getter is declared.
        /// </summary>
        public virtual extern bool IsBeamBlanked { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnblankBeam();
	}
}


#pragma warning restore 1591
