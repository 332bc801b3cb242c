/*
 * Declares a COM interface, called through its IUnknown vtable, that returns a device's name and
 * type as BSTR strings in out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[Guid("A597CAB0-0904-49A3-87AD-86F1E16C80F6")]
[ComImport]
[TypeLibType((short)256)]
[InterfaceType((short)1)]
public interface IVacuumDevice
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetDeviceName([MarshalAs(UnmanagedType.BStr)] out string pbsName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void GetDeviceType([MarshalAs(UnmanagedType.BStr)] out string pbsType);
}
