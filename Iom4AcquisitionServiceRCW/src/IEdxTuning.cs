namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTuning </para>
	/// </summary>
	[Guid("205D2CCC-B3E6-49BC-92F1-6D61D2C0FAC3")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTuning
	{
		/// <summary>
		///  <para>Declaration of method EnableTuning</para>
		///  <para>Declared in interface IEdxTuning</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method EnableTuning</para>
		///  <para>Declared in interface IEdxTuning</para>
		///  <code>IEdxTuningSettings EnableTuning();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEdxTuningSettings EnableTuning();

		/// <summary>
		///  <para>Declaration of property ReferenceTemperature</para>
		///  <para>Declared in interface IEdxTuning</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method get_ReferenceTemperature
		///  </para>
		///  <para>Declared in interface IEdxTuning</para>
		///  <code>System.Double ReferenceTemperature{get;}</code>
		/// </example>
		[DispId(1610678273)]
		double ReferenceTemperature
		{
			// Read-only on this interface, and each read is a call into the service, so the value
			// can change between reads. The interface exposes no setter, so it cannot be changed
			// through this declaration.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		///  <para>Declaration of method StoreSensorProperties</para>
		///  <para>Declared in interface IEdxTuning</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method StoreSensorProperties
		///  </para>
		///  <para>Declared in interface IEdxTuning</para>
		///  <code>void StoreSensorProperties([In()] System.Int32 SegmentId,[In()] [MarshalAs(UnmanagedType.Interface)] IKeyValuePairCollection pICollection);
		///  </code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void StoreSensorProperties([In()] int SegmentId, [In()] [
		MarshalAs(UnmanagedType.Interface)] IKeyValuePairCollection pICollection);

		/// <summary>
		///  <para>Declaration of method ReadSensorProperties</para>
		///  <para>Declared in interface IEdxTuning</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method ReadSensorProperties
		///  </para>
		///  <para>Declared in interface IEdxTuning</para>
		///  <code>IKeyValuePairCollection* ReadSensorProperties([In()] System.Int32 SegmentId);
		///  </code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IKeyValuePairCollection ReadSensorProperties([In()] int SegmentId);
	}
}
