/*
 * Gives a read-only COM view of a processing section that reports three flags (Applied, HDR,
 * Deconvolution) and two integer frame counts. No relation between Frames and ProcessedFrames is
 * checked on the managed side, and both are returned exactly as the native object reports them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[Guid("F78854E7-9B4D-4DE9-9127-13A94273B396"), TypeLibType(4288), ComImport]
	public interface IAlexMementoSFI : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMementoItem Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3)]
		string Name([In][MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

		[DispId(0x60020000)]
		bool Applied
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020001)]
		bool HDR
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020002)]
		bool Deconvolution
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Frames and ProcessedFrames are 32-bit ints in the slot layout, and changing either type
		/// would no longer match the native getter's signature.
		/// </summary>
		[DispId(0x60020003)]
		int Frames
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
			get;
		}

		[DispId(0x60020004)]
		int ProcessedFrames
		{
			[DispId(0x60020004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
