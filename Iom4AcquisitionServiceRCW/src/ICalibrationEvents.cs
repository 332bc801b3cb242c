namespace Iom4AcquisitionServiceRCW {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///  <para>Declaration of interface ICalibrationEvents </para>
	/// </summary>
	[Guid("18DAE41A-173B-4D57-B7DB-78F158D5CAE4")]
	[ComImport()]
	[TypeLibType(((System.Int16)TypeLibTypeFlags.FHidden) 
	    | ((System.Int16)TypeLibTypeFlags.FOleAutomation))]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICalibrationEvents
	{
		/// <summary>
		///  <para>Declaration of method StatusChanged</para>
		///  <para>Declared in interface ICalibrationEvents</para>
		/// </summary>
		[MethodImplAttribute(((System.Int16)MethodImplOptions.PreserveSig) 
		    | ((System.Int16)MethodImplOptions.InternalCall))]
		void StatusChanged([In()] [ComAliasName("Iom4AcquisitionServiceRCW.CalibrationStatus")] CalibrationStatus Status);

		/// <summary>
		///  <para>Declaration of method ProgressChanged</para>
		///  <para>Declared in interface ICalibrationEvents</para>
		/// </summary>
		[MethodImplAttribute(((System.Int16)MethodImplOptions.PreserveSig) 
		    | ((System.Int16)MethodImplOptions.InternalCall))]
		void ProgressChanged([In()] int Progress);

		/// <summary>
		///  <para>Declaration of method ProgressInfoChanged</para>
		///  <para>Declared in interface ICalibrationEvents</para>
		/// </summary>
		[MethodImplAttribute(((System.Int16)MethodImplOptions.PreserveSig) 
		    | ((System.Int16)MethodImplOptions.InternalCall))]
		void ProgressInfoChanged([In()] [MarshalAs(UnmanagedType.BStr)] string progressInfo);

		/// <summary>
		///  <para>Declaration of method PreconditionStatusChanged</para>
		///  <para>Declared in interface ICalibrationEvents</para>
		/// </summary>
		[MethodImplAttribute(((System.Int16)MethodImplOptions.PreserveSig) 
		    | ((System.Int16)MethodImplOptions.InternalCall))]
		void PreconditionStatusChanged([In()] CalibrationPreconditionStatusInfo Status);
	}

	/// <summary>
	///  <para>Declaration of delegate ICalibrationEvents_PreconditionStatusChangedEventHandler </para>
	/// </summary>
	[ComVisible(false)]
	public delegate void ICalibrationEvents_PreconditionStatusChangedEventHandler([In()] CalibrationPreconditionStatusInfo Status);

	/// <summary>
	///  <para>Declaration of delegate ICalibrationEvents_ProgressChangedEventHandler </para>
	/// </summary>
	[ComVisible(false)]
	public delegate void ICalibrationEvents_ProgressChangedEventHandler([In()] int Progress);

	/// <summary>
	///  <para>Declaration of delegate ICalibrationEvents_StatusChangedEventHandler </para>
	/// </summary>
	[ComVisible(false)]
	public delegate void ICalibrationEvents_StatusChangedEventHandler([In()] [ComAliasName("Iom4AcquisitionServiceRCW.CalibrationStatus")] CalibrationStatus Status);

}
