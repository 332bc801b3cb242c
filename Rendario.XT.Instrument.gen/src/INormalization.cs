/*
 * Declares a COM interface, reached through IUnknown, whose one call asks the underlying object to
 * normalize by a chosen enNormalizationID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

	[ComImport]
	[TypeLibType(256)]
	[InterfaceType(1)]
	[Guid("CA3B5E9B-7FD5-4C74-8E74-80CA18C12999")]
	public interface INormalization
	{

		//Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Normalize([In] enNormalizationID Type);
	}
}
