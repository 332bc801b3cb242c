/*
 * Exposes a Detector2 and an IPipelineSource as read-only properties; both getters marshal native
 * interface pointers to managed interface references.
 */
using Rendario.Imaging.gen.Pipeline;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("0B12E009-8E8E-429B-9DFA-45C004F446CF")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDetectorContext
	{
		/// <summary>
		/// DispIds matter only to late-bound callers; IUnknown-based calls bind by vtable order.
		/// </summary>
		[DispId(1610678272)]
		Detector2 Detector
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		IPipelineSource Output
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
