namespace BraroTec.Microanalysis.gen;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// This is optimized for small amounts of EDS data. The object expects to receive
/// multiple requests for quantification in rapid order. The object will start new threads for
/// each request received. Each thread has its internal state. The threshold used to specify when
/// to start new threads is set by this interface.
/// </summary>
[ComImport, Guid("BC0515F9-A83B-446C-97F9-4A01D2A552A2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface IQuantAsync : IQuantBase
{
	/// <summary>
	/// This method is called to return the current quantification settings, which were
	/// passed to this object earlier by the Create or SetQuantSettings method. The
	/// returned IQuantMetadata object can be modified later by the caller and the new
	/// values passed by returning to this object using the SetQuantSettings method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IQuantMetadata GetQuantSettings();
	/// <summary>
	/// This method is called to modify the current quantification settings which were
	/// passed to this object earlier by the Create or SetQuantSettings method. The
	/// passed IQuantMetadata object may contain updated settings that may be passed
	/// directly to this method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	new void SetQuantSettings([In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Value);
	/// <summary>
	/// This method is called to perform quantification. The Spectrum is the source of
	/// the data being quantified. The result parameter provides the management details
	/// for performing the quantification. The quantification result will be returned as a
	/// Property Get on the MaPromise.ResultValue property when the calculation completes.
	/// This object will continue to exist and be bound to its settings after the
	/// quant operation has completed.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Quantify([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI4), ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [In, MarshalAs(UnmanagedType.Interface)] MaPromise result);
}
