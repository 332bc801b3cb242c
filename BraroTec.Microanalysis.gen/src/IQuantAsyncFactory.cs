namespace BraroTec.Microanalysis.gen;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Instances of the IQuantAsync can be created that respond asynchronously with
/// quantification results. Those objects are tuned for handling small active sets of
/// spectra quantifications, such as the typical user interactions in an analytical application.
/// One of the core parameters is the quantification settings. This object may be changed
/// on-the-fly during the lifetime of the IQuantAsync. Each call to Quantify may use a
/// different configuration and calls may be pipe-lined as long as the caller maintains the
/// lifetime of the different configuration objects until their quantification is complete. Other
/// exceptional failures may be surfaced within the MaDataStatus value. The quantification
/// status will be communicated within the MaPromise used to communicate the response of
/// the Quantify call.
/// </summary>
[ComImport, Guid("0F6FC0BD-1D2E-4A5B-A6B2-A32A0A5E9C8D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface IQuantAsyncFactory
{
	/// <summary>
	/// Creates an IQuantAsync object which can be used to perform multiple
	/// quantifications through its lifetime. When the desired number of threads of
	/// operation exceed the threads value, new threads will be created to support additional
	/// quantification requests.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IQuantAsync Create([In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Metadata, [In] uint threads);
}
