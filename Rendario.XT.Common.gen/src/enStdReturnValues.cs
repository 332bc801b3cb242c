/*
 * Declares interop types: named negative error codes, and a struct pairing a COM interface pointer
 * with a numeric cookie for native marshaling.
 */
namespace Rendario.XT.Common.gen
{
	/// <summary>
	/// Values are negative and rise by one within each group, with gaps between groups.
	/// </summary>
	public enum enStdReturnValues
	{
		E_CONFIGURATION = -2147219440,
		E_CANCEL = -2147219439,
		E_SYNCHRONOUS_NOTIMPL = -2147219438,
		E_ASYNCHRONOUS_NOTIMPL = -2147219437,
		E_SYNCHRONOUS_NOTALLOWED = -2147219436,
		E_ASYNCHRONOUS_NOTALLOWED = -2147219435,
		E_OUTOFRESOURCES = -2147219424,
		E_NORESOURCE = -2147219423,
		E_NOTCONTROLLABLE = -2147219408,
		E_NOTSTARTABLE = -2147219407,
		E_NOTCANCELLABLE = -2147219406,
		E_NOTABORTABLE = -2147219405,
		E_NOTALLOWED = -2147219404,
		E_STATETRANSITION = -2147219403,
		E_INVALIDTARGETSTATE = -2147219402,
		E_NOINSTANCE = -2147219401,
		E_INITIALIZE = -2147219392,
		E_TIMEOUT = -2147219391,
		E_HARDWAREFAILURE = -2147219390,
		E_OFFLINE = -2147219389,
		E_ERRORSTATE = -2147219388,
		E_CONDITIONSNOTMET = -2147219387,
		E_CONDITIONFAILED = -2147219386,
		E_CACHEDTARGETVALUE = -2147219385
	}
	/// <summary>
	/// Sequential layout keeps field order for native code, so reordering fields changes what
	/// unmanaged callers read.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	public struct tagCONNECTDATA
	{
		/// <summary>
		/// Marshaled as a COM IUnknown pointer.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public object pUnk;
		public uint dwCookie;
	}

}
