/*
 * Gives a read-only COM view of one weighted entry that holds a double weight, an inversion flag
 * and a detector value. Like the other sections here, it repeats Items, Find and Name with
 * dispatch IDs 1 to 3 before its own getters, and that order must be kept.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[Guid("4798ED88-E306-49DE-8466-44A425BF663C"), ComImport, TypeLibType(4288)]
	public interface IAlexMementoPiaMixItem : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IMementoItem Find([MarshalAs(UnmanagedType.BStr), In] string Name);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		string Name([In] [MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

		[DispId(0x60020000)]
		double Weight
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
			get;
		}

		[DispId(0x60020001)]
		bool IsInverted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
			get;
		}

		/// <summary>
		/// The enum return has no MarshalAs, so it crosses COM as its underlying integer value.
		/// </summary>
		[DispId(0x60020002)]
		enDetectorType Detector
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
			get;
		}
	}
}
