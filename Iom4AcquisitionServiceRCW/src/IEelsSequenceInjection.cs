namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IEelsSequenceInjection </para>
	/// </summary>
	[Guid("9DE43E4E-3753-402E-B242-D674962AD99A")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEelsSequenceInjection
	{
		/// <summary>
		///  <para>Declaration of property SupportedSequenceSchemaVersions</para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method get_SupportedSequenceSchemaVersions
		///  </para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		///  <code>System.Int32* SupportedSequenceSchemaVersions{get;}</code>
		/// </example>
		[DispId(1610678272)]
		int[] SupportedSequenceSchemaVersions
		{
			// The versions come back as a SAFEARRAY of VT_INT and arrive as a managed int array. A
			// version passed to InjectSequence would be expected to appear in this list, but the
			// check is left to the service.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_INT)]
			get;
		}

		/// <summary>
		///  <para>Declaration of property SupportedRtomTimingsSchemaVersions</para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method get_SupportedRtomTimingsSchemaVersions
		///  </para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		///  <code>System.Int32* SupportedRtomTimingsSchemaVersions{get;}</code>
		/// </example>
		[DispId(1610678273)]
		int[] SupportedRtomTimingsSchemaVersions
		{
			// The list is marshalled from a SAFEARRAY of VT_INT into a managed int array. A value
			// passed as aVersion to GetRtomTimings would be taken from this list rather than
			// assumed, since the service decides which versions it accepts.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_INT)]
			get;
		}

		/// <summary>
		///  <para>Declaration of method GetRtomTimings</para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetRtomTimings</para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		///  <code>System.String GetRtomTimings([In()] System.Int32 aVersion);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRtomTimings([In()] int aVersion);

		/// <summary>
		///  <para>Declaration of method InjectSequence</para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method InjectSequence</para>
		///  <para>Declared in interface IEelsSequenceInjection</para>
		///  <code>void InjectSequence([In()] System.Int32 aVersion,[In()] [MarshalAs(UnmanagedType.BStr)] System.String aSequence);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void InjectSequence([In()] int aVersion, [In()] [MarshalAs(UnmanagedType.BStr)] string aSequence);
	}
}
