namespace BraroTec.Microanalysis.gen;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// IQuantBase contains methods in common to both the IQuantAsync and
/// IQuantEngine object types.
/// </summary>
[ComImport, Guid("C60DC4EE-8AAD-4AD3-BBBD-6EF6CE41FF6F"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IQuantBase
{
	/// <summary>
	/// This method is called to return the current quantification settings, which were
	/// passed to this object earlier by the Create or SetQuantSettings method. The
	/// returned IQuantMetadata object can be modified later by the caller and the new
	/// values passed by returning to this object using the SetQuantSettings method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IQuantMetadata GetQuantSettings();
	/// <summary>
	/// This method is called to modify the current quantification settings which were
	/// passed to this object earlier by the Create or SetQuantSettings method. The
	/// passed IQuantMetadata object may contain updated settings that may be passed
	/// directly to this method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetQuantSettings([In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Value);
}
