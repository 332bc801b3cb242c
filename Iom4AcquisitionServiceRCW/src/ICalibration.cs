namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface ICalibration </para>
	/// </summary>
	[Guid("A81AFDC0-B768-48A7-A381-9063A6480E2F")]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FNonExtensible) 
	    | ((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICalibration
	{
		/// <summary>
		///  <para>Declaration of method Start</para>
		///  <para>Declared in interface ICalibration</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Start</para>
		///  <para>Declared in interface ICalibration</para>
		///  <code>void Start();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Start();

		/// <summary>
		///  <para>Declaration of method Cancel</para>
		///  <para>Declared in interface ICalibration</para>
		/// </summary>
		/// <example>
		///  <para>Declaration of method Cancel</para>
		///  <para>Declared in interface ICalibration</para>
		///  <code>void Cancel();</code>
		/// </example>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Cancel();
	}
}
