/*
 * Ties each sample-loader coclass to the interface that clients use. Guid holds the interface's
 * IID, and CoClass lets code write new ControlAction() and get a ControlActionClass. Each
 * interface extends both the member interface and its _Event interface, so a single reference
 * gives the members and the events without a cast.
 */
using System;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
	[ComImport, Guid("24E00637-0172-4850-94B5-D5B5A7CBA87A"), CoClass(typeof(ControlActionBaseClass))]
	public interface ControlActionBase : IControlActionBase, IControlActionBaseEvents_Event
	{
	}

	[ComImport, Guid("40332CCB-66EF-4EE7-94B5-A63C323E3D4D"), CoClass(typeof(ControlActionClass))]
	public interface ControlAction : IControlAction, IControlActionEvents_Event
	{
	}

	/// <summary>
	/// A SampleLoader2 reference offers the same ReadyStateChanged event as SampleLoader, because
	/// both extend ISampleLoaderEvents_Event.
	/// </summary>
	[ComImport, Guid("96DBEE36-078D-4929-9BEC-3FC36BF75A9B"), CoClass(typeof(SampleLoader2Class))]
	public interface SampleLoader2 : ISampleLoader2, ISampleLoaderEvents_Event
	{
	}

	[ComImport, Guid("909346CD-FE46-4B27-8819-03C6ECE875BC"), CoClass(typeof(SampleLoaderClass))]
	public interface SampleLoader : ISampleLoader, ISampleLoaderEvents_Event
	{
	}

	[ComImport, Guid("E7A3A95C-51EA-463E-AA85-D54D1F6CD2D3"), CoClass(typeof(TransferAction2Class))]
	public interface TransferAction2 : ITransferAction2, ITransferActionEvents_Event
	{
	}

	[ComImport, Guid("083C6285-4058-49BE-AE17-EB7440D20AE4"), CoClass(typeof(TransferActionClass))]
	public interface TransferAction : ITransferAction, ITransferActionEvents_Event
	{
	}
}
