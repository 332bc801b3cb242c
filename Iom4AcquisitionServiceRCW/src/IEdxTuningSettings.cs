namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxTuningSettings </para>
	/// </summary>
	[Guid("00468F91-5449-4231-A3EC-9471463B93E4")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxTuningSettings
	{
		/// <summary>
		///  <para>Declaration of method Dispose</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Dispose</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>void Dispose();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Dispose();

		/// <summary>
		///  <para>Declaration of method SetValues</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method SetValues</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>void SetValues([In()] [MarshalAs(UnmanagedType.Interface)] EdxDetectorSettings pIEdxDetectorSettings);
		///  </code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetValues([In()] [MarshalAs(UnmanagedType.Interface)] EdxDetectorSettings pIEdxDetectorSettings);

		/// <summary>
		///  <para>Declaration of method PersistValues</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method PersistValues</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>void PersistValues();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void PersistValues();

		/// <summary>
		///  <para>Declaration of method GetDetectorValue</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetDetectorValue</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>System.Double* GetDetectorValue([In()] EdxSettingKey Key);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]
		double[] GetDetectorValue([In()] EdxSettingKey Key);

		/// <summary>
		///  <para>Declaration of method GetSegmentValue</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetSegmentValue</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>System.Double* GetSegmentValue([In()] System.Int32 SegmentId,[In()] EdxSettingKey Key);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]
		double[] GetSegmentValue([In()] int SegmentId, [In()] EdxSettingKey Key);

		/// <summary>
		///  <para>Declaration of method SetFingerprint</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method SetFingerprint</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>void SetFingerprint([In()] System.Int32 SegmentId,[In()] [MarshalAs(UnmanagedType.Interface)] IKeyValuePairCollection pICollection);
		///  </code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetFingerprint([In()] int SegmentId, [In()] [MarshalAs(UnmanagedType.Interface)] 
		IKeyValuePairCollection pICollection);

		/// <summary>
		///  <para>Declaration of method GetFingerprint</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetFingerprint</para>
		///  <para>Declared in interface IEdxTuningSettings</para>
		///  <code>IKeyValuePairCollection* GetFingerprint([In()] System.Int32 SegmentId);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IKeyValuePairCollection GetFingerprint([In()] int SegmentId);
	}
}
