namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxDiagnostics </para>
	/// </summary>
	[Guid("C4A81036-33AD-4A1E-A73F-D6CB8400867A")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxDiagnostics
	{
		/// <summary>
		///  <para>Declaration of method GetDetectorValue</para>
		///  <para>Declared in interface IEdxDiagnostics</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetDetectorValue</para>
		///  <para>Declared in interface IEdxDiagnostics</para>
		///  <code>System.Double* GetDetectorValue([In()] EdxDiagnosticKey Key);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]
		double[] GetDetectorValue([In()] EdxDiagnosticKey Key);

		/// <summary>
		///  <para>Declaration of method GetSegmentValue</para>
		///  <para>Declared in interface IEdxDiagnostics</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetSegmentValue</para>
		///  <para>Declared in interface IEdxDiagnostics</para>
		///  <code>System.Double* GetSegmentValue([In()] System.Int32 SegmentId,[In()] EdxDiagnosticKey Key);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]
		double[] GetSegmentValue([In()] int SegmentId, [In()] EdxDiagnosticKey Key);
	}
}
