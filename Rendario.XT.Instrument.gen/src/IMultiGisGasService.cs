/*
 * Exposes service-level settings of a gas channel as plain COM properties, several of them
 * write-only. It also offers an uptime reset and a read-only reset history.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComImport]
[TypeLibType(4160)]
[Guid("DD1529F4-1F0E-445D-9A92-D1E2FE20C947")]
public interface IMultiGisGasService
{
	/// <summary>
	/// This property is write-only: with no getter declared, reading it from C# does not compile.
	/// The same holds for Name and Color.
	/// </summary>
	[DispId(1)]
	bool PhysicallyPresent
	{
		[DispId(1)]
		[param: In]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}

	[DispId(2)]
	string Name
	{
		// The string is marshalled as a BSTR.
		[DispId(2)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}

	/// <summary>
	/// Compatibility is readable and writable, and it is read and set as a whole bool array.
	/// </summary>
	[DispId(3)]
	bool[] Compatibility
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[DispId(3)]
		[param: In]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}

	[DispId(4)]
	int Color
	{
		[DispId(4)]
		[param: In]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void ResetUptime();

	/// <summary>
	/// ResetHistory declares only a getter and returns a string array.
	/// </summary>
	[DispId(6)]
	string[] ResetHistory
	{
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	[DispId(7)]
	MultiGisGasExternalPort ExternalGasPort
	{
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[DispId(7)]
		[param: In]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}

	/// <summary>
	/// DutyCycleLimit and PurgeDutyCycle are read-write doubles, and this interface sets no range
	/// on either.
	/// </summary>
	[DispId(8)]
	double DutyCycleLimit
	{
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[DispId(8)]
		[param: In]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}

	[DispId(9)]
	double PurgeDutyCycle
	{
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[DispId(9)]
		[param: In]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set;
	}
}
