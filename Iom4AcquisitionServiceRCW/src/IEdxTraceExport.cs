namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTraceExport </para>
	/// </summary>
	[Guid("C32DDFF3-0956-4CA3-939A-204164B19FD7")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTraceExport
	{
		/// <summary>
		///  <para>Declaration of method Start</para>
		///  <para>Declared in interface IEdxTraceExport</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Start</para>
		///  <para>Declared in interface IEdxTraceExport</para>
		///  <code>void Start();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Start();

		/// <summary>
		///  <para>Declaration of method Abort</para>
		///  <para>Declared in interface IEdxTraceExport</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Abort</para>
		///  <para>Declared in interface IEdxTraceExport</para>
		///  <code>void Abort();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Abort();
	}
}
