/*
 * Dual COM interface with one setter for an enGISNeedleState. CallType may be omitted, and then
 * the enum's zero value is passed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("2D5EFB5B-3C88-4BAC-80A1-BF63979EF7A5")]
	[TypeLibType(4160)]
	public interface IGISNeedleStateControl
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetTargetValue([In] enGISNeedleState State, [In] enCallType CallType = default(enCallType));
	}
}
