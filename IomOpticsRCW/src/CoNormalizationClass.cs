/*
 * Imports the normalization COM class, where the runtime forwards each method call to the COM
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComImport, Guid("FC52DAD2-58D3-4722-ACCF-0770FCD86ADB"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IomOpticsRCW.INormalizationEvents\0\0")]
	public partial class CoNormalizationClass : INormalization, CoNormalization, INormalizationEvents_Event
	{
		/// <summary>
		/// The enum array is marshaled as a SAFEARRAY of 4-byte integers, one per enNormalization
		/// element.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute([In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] enNormalization[] val);
	}
}
