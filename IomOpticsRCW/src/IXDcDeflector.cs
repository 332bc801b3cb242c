/*
 * Extends IDcDeflector with an alignments getter returned as an untyped IUnknown, and redeclares
 * Id with new.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("C766C30D-90FB-477F-8D91-16C0D78C098C"), InterfaceType(1), TypeLibType(16), ComImport]
	public interface IXDcDeflector : IDcDeflector
	{
		/// <summary>
		/// COM interop does not place inherited members in a derived interface's vtable, so Id is
		/// redeclared here to take the first slot after IUnknown, ahead of Alignments.
		/// </summary>
		[ComAliasName("IomOpticsRCW.enDeflector")]
		[DispId(0x60010000)]
		new enDeflector Id
		{
			[return: ComAliasName("IomOpticsRCW.enDeflector")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60030000)]
		object Alignments
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
