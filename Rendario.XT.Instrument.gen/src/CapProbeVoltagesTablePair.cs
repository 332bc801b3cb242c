/*
 * Two doubles in sequential layout with 8-byte packing, ZCoordinate first and then Voltage.
 * Swapping the fields changes the native layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[Guid("9EA3E686-6F6D-4082-8118-0EAD51ED3316")]
	public struct CapProbeVoltagesTablePair
	{
		public double ZCoordinate;

		public double Voltage;
	}
}
