/*
 * Adds explicit, extern implementations of three IDetector2 members to Detector2Class.
 * InternalCall routes each call to the COM object, and the members are reached only through an
 * IDetector2 reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	public partial class Detector2Class
	{
		/// <summary>
		/// The name is returned as a BSTR and marshalled to a managed string.
		/// </summary>
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}
}
namespace IomAcquisitionCoreRCW
{
	public partial class Detector2Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}
}
