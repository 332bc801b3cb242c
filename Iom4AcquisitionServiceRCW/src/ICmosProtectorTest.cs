namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface ICmosProtectorTest </para>
	/// </summary>
	[Guid("3F749739-4D45-426D-B656-7ED7AF6FC924")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICmosProtectorTest
	{
		/// <summary>
		///  <para>Declaration of method SetTestDoseInfo</para>
		///  <para>Declared in interface ICmosProtectorTest</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method SetTestDoseInfo</para>
		///  <para>Declared in interface ICmosProtectorTest</para>
		///  <code>void SetTestDoseInfo([In()] System.Boolean valid, [In()] System.Double dose);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetTestDoseInfo([In()] bool valid, [In()] double dose);
	}
}
