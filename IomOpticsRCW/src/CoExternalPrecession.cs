/*
 * Declares the COM interface for the external precession object, joining its methods with its
 * events.
 */
using System;
using System.Runtime.InteropServices;
using IomOpticsSharedRCW;

namespace IomOpticsRCW
{
	/// <summary>
	/// CoClass lets code write new CoExternalPrecession() to create CoExternalPrecessionClass.
	/// </summary>
	[ComImport, CoClass(typeof(CoExternalPrecessionClass))]
	[Guid("B9226AE3-0C19-4A2A-8DB3-FAA298FA0043")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CoExternalPrecession : IExternalPrecession, IExternalPrecessionEvents_Event
	{
	}
}
