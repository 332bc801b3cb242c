namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTraceEvents </para>
	/// </summary>
	[Guid("7595DA17-59A3-4D14-802D-C77280758AE6")]
	[ComImport()]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTraceEvents
	{
		/// <summary>
		///  <para>Declaration of method IsBusyChanged</para>
		///  <para>Declared in interface IEdxTraceEvents</para>
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void IsBusyChanged([In()] bool busy);
	}

	/// <summary>
	///  <para>Declaration of delegate IEdxTraceEvents_IsBusyChangedEventHandler </para>
	/// </summary>
	[ComVisible(false)]
	public delegate void IEdxTraceEvents_IsBusyChangedEventHandler([In()] bool busy);

}
