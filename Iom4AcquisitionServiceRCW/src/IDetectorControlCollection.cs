namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	
	
	/// <summary>
	///  <para>Declaration of interface IDetectorControlCollection </para>
	/// </summary>
	[Guid("4912D1B6-9550-4321-9BBB-5F2441F2EA48")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDetectorControlCollection
	{
		/// <summary>
		///  <para>Declaration of method GetEnumerator</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetEnumerator</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, 
		                       MarshalType = 
		                       "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " + 
		                       "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		///  <para>Declaration of property Item</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </summary>
		[DispId(0)]
		IDetectorControl this[int index]
		{
			// The element comes back as a COM interface pointer wrapped in a runtime callable
			// wrapper, so each read yields a live proxy to the service-side control rather than a
			// managed copy. The index is passed to the service as it stands and is not checked
			// here, so valid values are defined by the service, with Count as the reference.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		///  <para>Declaration of property Count</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method get_Count</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		///  <code>Int32 Count{get;}</code>
		/// </example>
		[DispId(1)]
		int Count
		{
			// Count is fetched from the service on every read and is not cached, so it can differ
			// between calls if Add, Remove or Clear runs in between. Read it again after any
			// change to the collection before using it as an upper bound.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		///  <para>Declaration of method Clear</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Clear</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		///  <code>void Clear();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		///  <para>Declaration of method Add</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Add</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		///  <code>void Add([In()] [MarshalAs(UnmanagedType.Interface)] IDetectorControl pIControl);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Add([In()] [MarshalAs(UnmanagedType.Interface)] IDetectorControl pIControl);

		/// <summary>
		///  <para>Declaration of method Remove</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Remove</para>
		///  <para>Declared in interface IDetectorControlCollection</para>
		///  <code>void Remove([In()] [MarshalAs(UnmanagedType.Interface)] IDetectorControl pIControl);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Remove([In()] [MarshalAs(UnmanagedType.Interface)] IDetectorControl pIControl);
	}
}
