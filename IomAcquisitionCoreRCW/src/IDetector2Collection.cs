/*
 * Exposes an indexed, countable and enumerable set of Detector2 objects held by native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("F6B8CC37-A859-4658-8D35-DE9E3ACCD3BA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IDetector2Collection
	{
		/// <summary>
		/// The custom marshaler wraps the native enumerator so that foreach can walk it as an
		/// IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 marks the indexer as the default member for late-bound callers.
		/// </summary>
		[DispId(0)]
		Detector2 this[int index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
