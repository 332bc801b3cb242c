/*
 * Plain x/y pair of doubles, laid out sequentially for native interop.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ImagePos
	{
		public double x;
		public double y;
	}
}
