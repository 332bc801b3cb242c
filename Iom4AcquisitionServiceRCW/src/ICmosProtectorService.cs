namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface ICmosProtectorService </para>
	/// </summary>
	[Guid("E148B5C9-1FBA-4161-84DB-69B96C6CD72D")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICmosProtectorService
	{
		/// <summary>
		///  <para>Declaration of method Activate</para>
		///  <para>Declared in interface ICmosProtectorService</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Activate</para>
		///  <para>Declared in interface ICmosProtectorService</para>
		///  <code>void Activate();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Activate();

		/// <summary>
		///  <para>Declaration of method Deactivate</para>
		///  <para>Declared in interface ICmosProtectorService</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Deactivate</para>
		///  <para>Declared in interface ICmosProtectorService</para>
		///  <code>void Deactivate();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Deactivate();
	}
}
