/*
 * Declares a COM interface holding arrays of double factors keyed by a HighTension value. It can
 * reset one entry or all of them, and it returns state records for the factors.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("479BBEA4-4BC0-4F53-A70F-B0FC9132D7B3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IConversionFactor
	{
		/// <summary>
		/// C# reads and writes this as obj[highTension], and both directions marshal a VT_R8
		/// SAFEARRAY as double[].
		/// </summary>
		[IndexerName("Factor")]
		[DispId(1610678272)]
		double[] this[[In] double HighTension]{ [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] get; [param: In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] set;}
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Reset([In] double HighTension);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ResetAll();
		
		/// <summary>
		/// The records come back as a VT_RECORD SAFEARRAY, which is mapped to
		/// factorStateInformation[].
		/// </summary>
		[DispId(1610678276)]
		factorStateInformation[] FactorStates{ [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] get;}
		
	}
}
