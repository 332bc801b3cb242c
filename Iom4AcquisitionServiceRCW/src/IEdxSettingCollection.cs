namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	
	
	/// <summary>
	///  <para>Declaration of interface IEdxSettingCollection </para>
	/// </summary>
	[Guid("D1B1FF89-F648-4E06-AF36-80304ED8472A")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FNonExtensible) 
	    | ((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEdxSettingCollection
	{
		/// <summary>
		///  <para>Declaration of method GetEnumerator</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetEnumerator</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, 
		                       MarshalType = 
		                       "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " + 
		                       "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		///  <para>Declaration of method Clear</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Clear</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		///  <code>void Clear();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		///  <para>Declaration of method Add</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Add</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		///  <code>void Add([In()] [MarshalAs(UnmanagedType.Interface)] EdxSetting pIEdxSetting);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Add([In()] [MarshalAs(UnmanagedType.Interface)] EdxSetting pIEdxSetting);

		/// <summary>
		///  <para>Declaration of method Remove</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Remove</para>
		///  <para>Declared in interface IEdxSettingCollection</para>
		///  <code>void Remove([In()] [MarshalAs(UnmanagedType.Interface)] EdxSetting pIEdxSetting);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Remove([In()] [MarshalAs(UnmanagedType.Interface)] EdxSetting pIEdxSetting);
	}
}
