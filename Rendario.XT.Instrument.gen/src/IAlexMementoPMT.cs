/*
 * Gives a read-only COM view of a detector section made of an availability flag, an active flag
 * and five double settings. Every get is forwarded to the native object, and nothing is cached on
 * the managed side. The slot order matches IAlexMementoSICD up to Offset. That interface then
 * inserts ScintillatorVoltage, so the two layouts cannot be used interchangeably.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport, TypeLibType(4288), Guid("FC143D24-F284-4DFC-B4A1-DD8EA1FCA36E")]
	public interface IAlexMementoPMT : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

		/// <summary>
		/// No MarshalAs is given, so the bool getters use the default COM marshaling for booleans.
		/// </summary>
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

		[DispId(0x60020006)]
		double MinimumDwellTime
		{
			[DispId(0x60020006)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
