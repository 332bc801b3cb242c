/*
 * Provides the same focus accessors as IStemFocus and adds a reset for each defocus. It has its
 * own GUID, so it is a separate COM interface rather than an extension of IStemFocus. Callers
 * obtain it by casting the native object, which triggers a QueryInterface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("40fffb2b-8a71-498a-91ca-fe1f9b289007"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface IStemFocus2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetIntensityFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIntensityFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIntensityDefocus([In] double val);

		/// <summary>
		/// This reset sits between SetIntensityDefocus and GetObjectiveFocus, and that slot
		/// position is part of the binary contract.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetObjectiveFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetObjectiveFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetObjectiveDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetObjectiveDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetObjectiveDefocus();

		/// <summary>
		/// Returned as a plain IUnknown; callers cast the object to the alignments interface they
		/// need, which triggers a QueryInterface on the native object.
		/// </summary>
		[DispId(0x6001000A)]
		object Alignments
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
