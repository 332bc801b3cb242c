/*
 * Gives a read-only COM view of a detector section with the same flags and settings as
 * IAlexMementoPMT, plus a ScintillatorVoltage reading. Every getter is reached through its slot in
 * declaration order. Because of the extra member between Offset and MinimumDwellTime,
 * MinimumDwellTime has a different slot and dispatch ID here (0x60020007) than in IAlexMementoPMT
 * (0x60020006).
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport, TypeLibType(4288), Guid("4EC27455-A446-404F-96AB-E8056E34A76B")]
	public interface IAlexMementoSICD : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		IMementoItem Find([MarshalAs(UnmanagedType.BStr), In] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3)]
		string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

		[DispId(0x60020000)]
		bool Available
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020001)]
		bool Active
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020002)]
		double Contrast
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020003)]
		double Brightness
		{
			[DispId(0x60020003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020004)]
		double Gain
		{
			[DispId(0x60020004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020005)]
		double Offset
		{
			[DispId(0x60020005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// ScintillatorVoltage must stay at this position, since moving it after MinimumDwellTime
		/// would swap which native getter each of the two properties calls.
		/// </summary>
		[DispId(0x60020006)]
		double ScintillatorVoltage
		{
			[DispId(0x60020006)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020007)]
		double MinimumDwellTime
		{
			[DispId(0x60020007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
