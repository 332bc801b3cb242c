/*
 * Declares a COM interface that returns the supported binning values as an int SAFEARRAY. It also
 * has a read-write PixelBinning and a read-only ImageSkipping.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("ABAD318E-88BF-49DF-B80B-A87CA0B02EE0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICameraViewSettings
	{
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int[] SupportedBinningValues();
		
		/// <summary>
		/// This binning is a single int, unlike the Size2dInt binning in ICameraParameters.
		/// </summary>
		[DispId(1610678273)]
		int PixelBinning{ get;[param: In] set;}
		
		[DispId(1610678275)]
		int ImageSkipping{ get;}
		
	}
}
