namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTrace </para>
	/// </summary>
	[Guid("59DB0C26-0B78-4D33-A18A-02DA8EBE1224")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTrace
	{
		/// <summary>
		///  <para>Declaration of method Start</para>
		///  <para>Declared in interface IEdxTrace</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Start</para>
		///  <para>Declared in interface IEdxTrace</para>
		///  <code>void Start();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Start();

		/// <summary>
		///  <para>Declaration of method EnablePlayback</para>
		///  <para>Declared in interface IEdxTrace</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method EnablePlayback</para>
		///  <para>Declared in interface IEdxTrace</para>
		///  <code>void EnablePlayback();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void EnablePlayback();

		/// <summary>
		///  <para>Declaration of method DisablePlayback</para>
		///  <para>Declared in interface IEdxTrace</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method DisablePlayback</para>
		///  <para>Declared in interface IEdxTrace</para>
		///  <code>void DisablePlayback();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void DisablePlayback();

		/// <summary>
		///  <para>Declaration of method CreateExport</para>
		///  <para>Declared in interface IEdxTrace</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method CreateExport</para>
		///  <para>Declared in interface IEdxTrace</para>
		///  <code>EdxTraceExport* CreateExport();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		EdxTraceExport CreateExport();
	}
}
