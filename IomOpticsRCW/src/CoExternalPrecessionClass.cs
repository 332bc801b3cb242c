/*
 * Imports the external precession COM class, whose calls the runtime forwards to the COM object;
 * its events come from the named source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComImport, Guid("0D65FF91-8A1A-4F3A-9838-D19CACC24D3D"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IomOpticsRCW.IExternalPrecessionEvents\0\0")]
	public partial class CoExternalPrecessionClass : IExternalPrecession, CoExternalPrecession, IExternalPrecessionEvents_Event
	{
		/// <summary>
		/// InternalCall means there is no managed body: the runtime dispatches the call to the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();
	}
}
