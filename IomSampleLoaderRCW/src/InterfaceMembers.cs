/*
 * Gives both control action wrappers the two IControlActionBase properties as explicit members
 * without a body. InternalCall leaves the runtime to dispatch each call to the COM object. Because
 * the members are explicit, SupportsAbort and ActionPhaseList can be read only through an
 * IControlActionBase reference, not on the class itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
	public partial class ControlActionBaseClass
	{
		extern bool global::IomSampleLoaderRCW.IControlActionBase.SupportsAbort { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The collection comes back as a COM interface pointer and reaches the caller as
		/// IActionPhaseCollection.
		/// </summary>
		extern IActionPhaseCollection global::IomSampleLoaderRCW.IControlActionBase.ActionPhaseList { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}

	public partial class ControlActionClass
	{
		extern bool global::IomSampleLoaderRCW.IControlActionBase.SupportsAbort { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern IActionPhaseCollection global::IomSampleLoaderRCW.IControlActionBase.ActionPhaseList { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}
}
