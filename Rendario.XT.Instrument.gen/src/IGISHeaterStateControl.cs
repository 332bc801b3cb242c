/*
 * Dual COM interface with one setter for an enGISHeaterState. CallType may be omitted, and then
 * the enum's zero value is passed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4160)]
	[Guid("A36CC2DC-52D1-4BF6-AFD3-8F052B7C3F5B")]
	public interface IGISHeaterStateControl
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetTargetValue([In] enGISHeaterState State, [In] enCallType CallType = default(enCallType));
	}
}
