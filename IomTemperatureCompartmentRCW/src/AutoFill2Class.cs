/*
 * Gives managed code a COM-created auto-fill object: constructing AutoFill2Class makes COM create
 * the object registered under the class GUID, and each extern method passes the call straight to
 * the COM implementation. The double null ends the one-entry list of event source interfaces.
 */
namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("IomTemperatureCompartmentRCW.IAutoFillEvents2\0\0")]
	[global::System.Runtime.InteropServices.Guid("D86333CB-3D3F-4BFC-A518-5E9516473025")]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class AutoFill2Class : IAutoFill2, AutoFill2, IAutoFillEvents2_Event
	{
		/// <summary>
		/// The method has no managed body; InternalCall has the runtime supply it and forward the
		/// call to the COM object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetTimeUntilNextRefill();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ConfirmCoolantSupplyRecovery();
	}
}
