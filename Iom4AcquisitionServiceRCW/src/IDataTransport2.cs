namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface IDataTransport2 </para>
	/// </summary>
	[Guid("34F74491-B33D-404B-B792-67B6D6BFFEBC")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FNonExtensible) 
	    | ((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDataTransport2
	{
		/// <summary>
		///  <para>Declaration of method CreateTransport</para>
		///  <para>Declared in interface IDataTransport2</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method CreateTransport</para>
		///  <para>Declared in interface IDataTransport2</para>
		///  <code>void CreateTransport([In()] [MarshalAs(UnmanagedType.BStr)] string aName, [In()] System.Int32 aBufferSize);</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void CreateTransport([In()] [MarshalAs(UnmanagedType.BStr)] string aName, [In()] int aBufferSize);
	}
}
