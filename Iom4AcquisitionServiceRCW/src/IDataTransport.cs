namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IDataTransport </para>
	/// </summary>
	[Guid("293AC837-1DD9-48F3-88D4-BF2DD12DC0BC")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FNonExtensible) 
	    | ((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDataTransport
	{
		/// <summary>
		///  <para>Declaration of method CreateTransport</para>
		///  <para>Declared in interface IDataTransport</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method CreateTransport</para>
		///  <para>Declared in interface IDataTransport</para>
		///  <code>void CreateTransport([In()] [MarshalAs(UnmanagedType.BStr)] string aName, [In()] System.Int32 aBufferSize, [In()] System.Int32 aBufferMajorVersion, [In()] System.Int32 aSlotMajorVersion);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void CreateTransport([In()] [MarshalAs(UnmanagedType.BStr)] string aName, [In()] int aBufferSize, [In()] int aBufferMajorVersion, [In()] int aSlotMajorVersion);

		/// <summary>
		///  <para>Declaration of method HasBufferMajorVersion</para>
		///  <para>Declared in interface IDataTransport</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method HasBufferMajorVersion</para>
		///  <para>Declared in interface IDataTransport</para>
		///  <code>System.Boolean HasBufferMajorVersion([In()] System.Int32 aBufferVersion);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		bool HasBufferMajorVersion([In()] int aBufferVersion);

		/// <summary>
		///  <para>Declaration of method HasSlotMajorVersion</para>
		///  <para>Declared in interface IDataTransport</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method HasSlotMajorVersion</para>
		///  <para>Declared in interface IDataTransport</para>
		///  <code>System.Boolean HasSlotMajorVersion([In()] System.Int32 aBufferVersion,[In()] System.Int32 aSlotVersion);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		bool HasSlotMajorVersion([In()] int aBufferVersion, [In()] int aSlotVersion);

		/// <summary>
		///  <para>Declaration of method GetMetadata</para>
		///  <para>Declared in interface IDataTransport</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method GetMetadata</para>
		///  <para>Declared in interface IDataTransport</para>
		///  <code>IUnknown* GetMetadata();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetMetadata();
	}
}
