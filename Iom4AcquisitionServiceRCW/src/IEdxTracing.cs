namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTracing </para>
	/// </summary>
	[Guid("7C359E47-CF84-4AB8-A599-F25D9D88D151")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTracing
	{
		/// <summary>
		///  <para>Declaration of method CreateTrace</para>
		///  <para>Declared in interface IEdxTracing</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method CreateTrace</para>
		///  <para>Declared in interface IEdxTracing</para>
		///  <code>EdxTrace* CreateTrace();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		EdxTrace CreateTrace();
	}
}
