/*
 * Declares a COM interface reached through IUnknown, so calls bind by declaration order and not by
 * DispId; members must stay in this order. It exposes the current and default beam-blank modes, a
 * per-mode support check and a mode setter.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("111565FB-105B-44D0-B587-BF17E4527737"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IAutoBeamBlank
	{
		[DispId(1610678272)]
		int mode{ get;}
		
		[DispId(1610678273)]
		int DefaultMode{ get;}
		
		/// <summary>
		/// The result comes back as a raw IUnknown and must be cast to a known interface before its
		/// members can be used.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		object SetMode([In] int AutoBeamBlankMode);
		
		/// <summary>
		/// The IndexerName makes this the SupportsMode property for COM, while C# reads it as
		/// obj[mode].
		/// </summary>
		[IndexerName("SupportsMode")]
		[DispId(1610678275)]
		bool this[[In] int AutoBeamBlankMode]{ get;}
		
	}
}
