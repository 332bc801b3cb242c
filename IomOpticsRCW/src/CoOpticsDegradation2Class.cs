/*
 * Exposes a COM optics degradation object to managed code: the runtime activates the coclass by
 * its Guid and forwards every extern call to it, so nothing here has a body. Callers reach the
 * same object either through the public members, for IOpticsDegradation2, or through the explicit
 * ones, for IOpticsDegradation, and its events arrive through IOpticsDegradationEvents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// State and recovery of optical column state
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("48897FAF-C855-49DD-B9A5-A8C0FFF91D0D"), ComSourceInterfaces(typeof(IOpticsDegradationEvents))]
	public partial class CoOpticsDegradation2Class : IOpticsDegradation2, CoOpticsDegradation2, IOpticsDegradationEvents_Event, IOpticsDegradation
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDegradationState(out tag_OpticsStateInformation opticsStateInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartRecover();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRecoverFinish();

		/// <summary>
		/// These members are reachable only through an IOpticsDegradation reference, and each call
		/// is dispatched through that interface's own COM table.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IOpticsDegradation.GetDegradationState(out tag_OpticsStateInformation opticsStateInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IOpticsDegradation.StartRecover();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IOpticsDegradation.WaitForRecoverFinish();
	}
}
