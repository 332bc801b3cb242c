/*
 * Wraps the COM optics degradation coclass named by its Guid, and the runtime forwards each extern
 * call to that object. A failing HRESULT surfaces as an exception, and GetDegradationState returns
 * its data only through the out struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// State and recovery of optical column state
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("29BD85A2-75B5-4DB6-8824-E685BAA21033"), ComSourceInterfaces(typeof(IOpticsDegradationEvents))]
	public partial class CoOpticsDegradationClass : IOpticsDegradation, CoOpticsDegradation, IOpticsDegradationEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDegradationState(out tag_OpticsStateInformation opticsStateInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartRecover();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRecoverFinish();
	}
}
