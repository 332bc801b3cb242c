/*
 * The same as ITemFocus with ResetDefocus added, and with Alignments returned as an untyped
 * IUnknown object that the caller must cast.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("3719ae5e-18c8-4ccf-a92d-a4134cbfbab9"), ComImport, InterfaceType(1), TypeLibType(16)]
	public interface ITemFocus2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDefocus([In] double val);

		/// <summary>
		/// This reset sits between SetDefocus and Alignments, and that slot position is part of the
		/// binary contract.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetDefocus();

		[DispId(0x60010005)]
		object Alignments
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
