/*
 * Declares a COM factory interface that wraps native IMaImage objects into pad image objects. It
 * makes a rich image or a preview from one image, or a combined preview from two. Each result
 * comes back as a COM interface pointer, which the runtime wraps.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("53C2016B-B77D-445B-9794-F519BE1CF1EA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPadObjectFactory
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPadRichImage CreateRichImage([MarshalAs(UnmanagedType.Interface)][In] IMaImage inData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPadImagePreview CreateImagePreview([MarshalAs(UnmanagedType.Interface)][In] IMaImage inData);

		/// <summary>
		/// Takes the blended image first and the composite image second. Both have the same type,
		/// so swapped arguments still compile.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPadImagesPreview CreateImagesPreview([MarshalAs(UnmanagedType.Interface)][In] IMaImage InBlendedImage, [MarshalAs(UnmanagedType.Interface)][In] IMaImage InCompositeImage);
	}

}
