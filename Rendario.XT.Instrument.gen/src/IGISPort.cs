/*
 * Dual COM interface with one method taking a gas name as a BSTR. The parameter is ref but marked
 * In only, so the marshaler copies it toward the callee and not back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4160)]
	[Guid("503EFE07-0CF4-47C6-A17E-52C8EDBDDC60")]
	public interface IGISPort
	{
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void New([In][MarshalAs(UnmanagedType.BStr)] ref string Gas);
	}
}
