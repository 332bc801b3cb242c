namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxSegmentSettingCollection </para>
	/// </summary>
	[Guid("FC41CE2D-7F75-4643-8208-A39F344B0C44")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FNonExtensible) 
	    | ((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxSegmentSettingCollection
	{
		/// <summary>
		///  <para>Declaration of method GetEnumerator</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetEnumerator</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, 
		                       MarshalType = 
		                       "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " + 
		                       "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		///  <para>Declaration of property Item</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </summary>
		[DispId(0)]
		EdxSegmentSettings this[[In()] int index]
		{
			// Each item is marshalled as an interface pointer to the service-side settings object,
			// so any change made through it goes straight to the service. The index is forwarded
			// unchanged and is not checked on the managed side, so callers should keep it below
			// Count; what happens for an index outside that range is up to the service.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		///  <para>Declaration of property Count</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method get_Count</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		///  <code>Int32 Count{get;}</code>
		/// </example>
		[DispId(1)]
		int Count
		{
			// This value is read from the service each time and is not cached, so it can change
			// between two reads if Add, Remove or Clear runs in between. Use a value read after
			// the last change as the loop bound when indexing the collection, to stay in step with
			// the service-side contents.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		///  <para>Declaration of method Clear</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Clear</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		///  <code>void Clear();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		///  <para>Declaration of method Add</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Add</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		///  <code>void Add([In()] [MarshalAs(UnmanagedType.Interface)] EdxSegmentSettings pIEdxSegmentSettings);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Add([In()] [MarshalAs(UnmanagedType.Interface)] EdxSegmentSettings pIEdxSegmentSettings);

		/// <summary>
		///  <para>Declaration of method Remove</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Remove</para>
		///  <para>Declared in interface IEdxSegmentSettingCollection</para>
		///  <code>void Remove([In()] [MarshalAs(UnmanagedType.Interface)] EdxSegmentSettings pIEdxSegmentSettings);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Remove([In()] [MarshalAs(UnmanagedType.Interface)] EdxSegmentSettings pIEdxSegmentSettings);
	}
}
