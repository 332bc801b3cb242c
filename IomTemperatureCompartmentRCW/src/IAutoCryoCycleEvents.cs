/*
 * Declares a single-method COM callback interface for enabled-state changes, plus a managed
 * delegate with the same parameter list.
 */
using System;
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.Guid("90F0D183-B47B-4ACD-9259-A37C3D79EAC4")]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[global::System.Runtime.InteropServices.ComImport]
	public interface IAutoCryoCycleEvents
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void IsEnabledChanged([In] bool enabled);
	}
	/// <summary>
	/// ComVisible(false) keeps the delegate out of COM type export. Its single bool matches
	/// IsEnabledChanged, so a handler receives that argument unchanged.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IAutoCryoCycleEvents_IsEnabledChangedEventHandler([In] bool enabled);
}
