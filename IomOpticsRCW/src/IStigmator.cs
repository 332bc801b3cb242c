/*
 * A COM interface for a single stigmator. It has a read-only enStigmator identifier, a read-write
 * CoordinateFloat input value and a typed alignments getter. Its slots follow declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.Common.gen;

namespace IomOpticsRCW
{
	[Guid("C6C3E29E-0DC4-4E0C-9DA2-09D270F0CDA1"), ComImport, InterfaceType(1), TypeLibType(16)]
	public interface IStigmator
	{
		[DispId(0x60010000)]
		[ComAliasName("IomOpticsRCW.enStigmator")]
		enStigmator Id
		{
			[return: ComAliasName("IomOpticsRCW.enStigmator")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// CoordinateFloat crosses COM as an interface pointer in both directions, so the getter
		/// returns a wrapper around a native object and the setter must be given one.
		/// </summary>
		[DispId(0x60010001)]
		CoordinateFloat InputValue
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(0x60010003)]
		IStigmatorAlignments Alignments
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
