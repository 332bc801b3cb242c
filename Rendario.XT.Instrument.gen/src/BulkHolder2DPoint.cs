/*
 * Two doubles, x then y, in sequential layout with 8-byte packing, giving a 16-byte native struct.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[Guid("DD54ED9E-2923-4EA0-9FFD-E803AA9BDA85")]
	public struct BulkHolder2DPoint
	{
		public double x;

		public double y;
	}
}
