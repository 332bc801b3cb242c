/*
 * Dual COM interface that converts between temperature and saturated water vapour pressure through
 * two parameterized getters, Pressure and get_Temperature.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("A4A01ABD-796E-4024-AF4E-B8387000BBE6")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	public interface ISaturatedWaterVaporPressureCalculator
	{
		[IndexerName("Pressure")]
		[DispId(1610743808)]
		double this[
			[In] double Temperature]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// C# allows only one indexer for a given parameter list, so the Temperature getter, which
		/// also takes a single double, is declared as a SpecialName method instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		double get_Temperature(
			[In] double Pressure);
	}
}
