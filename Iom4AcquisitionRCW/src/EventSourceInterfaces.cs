using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	/// <summary>
	/// Outgoing interface of the storage information; the IID is the one its provider looks up.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("913F62D2-3C56-412A-8DEC-360A5195676A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IStorageInformationEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void RootStoragePathChanged([In, MarshalAs(UnmanagedType.BStr)] string rootStoragePath);
	}

	[ComVisible(false)]
	public delegate void IStorageInformationEvents_RootStoragePathChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string rootStoragePath);

	/// <summary>
	/// Outgoing interface of the shutter assignment information, in the order its sink implements
	/// the two notifications.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("5EF739DF-476F-4217-AE5D-39462ED1ABDC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IShutterAssignmentInformationEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void DeviceWithShutterControlChanged([In, MarshalAs(UnmanagedType.IUnknown)] object device);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void OpticsDetailsChanged([In] OpticsShutterControlSettings details);
	}

	[ComVisible(false)]
	public delegate void IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler([In, MarshalAs(UnmanagedType.IUnknown)] object device);

	/// <summary>
	/// Outgoing interface of the available segments; it carries no arguments, so a handler reads
	/// the segments anew.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("419C9A6D-EC72-43A4-AD40-5CFA767E4543")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAvailableSegmentsEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void AvailableSegmentsChanged();
	}
}
