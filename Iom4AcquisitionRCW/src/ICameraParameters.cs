/*
 * Declares a COM interface for camera readout settings. It lists the supported binnings as an
 * array of records and offers read-write binning, readout area and correction mode, with support
 * checks for fixed areas and correction modes.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("D7802166-B64B-4301-AC0E-8DBE7AB39388"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICameraParameters
	{
		[DispId(1610678272)]
		Size2dInt[] SupportedPixelBinningValues{ [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] get;}
		
		[DispId(1610678273)]
		Size2dInt PixelBinning{ get;[param: In] set;}
		
		[IndexerName("SupportsFixedReadoutArea")]
		[DispId(1610678275)]
		bool this[[In] int fixedArea]{ get;}
		
		[DispId(1610678276)]
		int ReadoutArea{ get;[param: In] set;}
		
		/// <summary>
		/// This is a plain method marked SpecialName, so C# calls get_SupportsCorrectionMode(mode)
		/// directly instead of through an indexer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName()]
		bool get_SupportsCorrectionMode([In] int mode);
		
		[DispId(1610678279)]
		int CorrectionMode{ get;[param: In] set;}
		
	}
}
