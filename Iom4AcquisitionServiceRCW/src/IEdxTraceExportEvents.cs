namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTraceExportEvents </para>
	/// </summary>
	[Guid("97DD42B2-F508-4890-831D-E8B6D1B469D9")]
	[ComImport()]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTraceExportEvents
	{
		/// <summary>
		///  <para>Declaration of method IsBusyChanged</para>
		///  <para>Declared in interface IEdxTraceExportEvents</para>
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void IsBusyChanged([In()] bool busy);
	}

	/// <summary>
	///  <para>Declaration of delegate IEdxTraceExportEvents_IsBusyChangedEventHandler </para>
	/// </summary>
	[ComVisible(false)]
	public delegate void IEdxTraceExportEvents_IsBusyChangedEventHandler([In()] bool busy);

}
