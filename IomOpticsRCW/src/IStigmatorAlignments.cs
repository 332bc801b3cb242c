/*
 * Exposes a support flag and a read-write 2D transformation matrix for stigmator deflection, both
 * reached through IUnknown vtable slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.Common.gen;

namespace IomOpticsRCW
{
	[Guid("E5CFC0BE-BBBE-4373-ACB7-4B980543ADBD"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface IStigmatorAlignments
	{
		/// <summary>
		/// Default COM bool marshaling returns this flag as a VARIANT_BOOL, which the runtime
		/// converts to a .NET bool.
		/// </summary>
		[DispId(0x60010000)]
		bool IsDeflectionFactorSupported
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Passed as a COM interface pointer; TransformationMatrix2D comes from Rendario.Common.gen.
		/// </summary>
		[DispId(0x60010001)]
		TransformationMatrix2D DeflectionFactor
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
