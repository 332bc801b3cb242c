/*
 * Declares managed views of native COM interfaces, plus the enums and structs their members
 * exchange, so .NET code can drive the native acquisition component through interop. Every
 * interface is ComImport and IUnknown-based, so each call goes through the native vtable slot that
 * matches the member's position in its declaration; reordering, removing or inserting members
 * sends calls to the wrong native function. Members without PreserveSig turn a failing HRESULT
 * into an exception and return the native out-value. Members typed object carry raw IUnknown
 * pointers that the caller casts to a typed interface before use. The enums and structs must match
 * the native values and memory layouts exactly.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only storage figures, one vtable slot per getter in declaration order; for these
	/// IUnknown-based calls the DispId values are not used to pick the method.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("22321E5A-9C95-4453-8780-E33477AEB3BF")]
	public interface IStorageInformation
	{
		  [DispId(1610678272)]
		  string RootStoragePath
		  {
			  // The path arrives as a BSTR, which the marshaler copies into a managed string and
			  // frees.
			  [return: MarshalAs(UnmanagedType.BStr)]
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  /// <summary>
		  /// Signed 64-bit, so sizes beyond 4 GiB fit without overflow.
		  /// </summary>
		  [DispId(1610678273)]
		  long FreeSpaceLeftInBytes
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  /// <summary>
		  /// Unsigned, so the count can never read as negative.
		  /// </summary>
		  [DispId(1610678274)]
		  uint NumberOfAcquisitionsLeftToTransfer
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  [DispId(1610678275)]
		  long NumberOfBytesLeftToTransfer
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("910AD0B9-4BA4-4A99-AD6C-3EEAA7076F52")]
	public interface ISuperResolution
	{
		  [DispId(1610678272)]
		  int[] SupportedSuperResolutionFactors
		  {
			  // The native SAFEARRAY of VT_INT elements is copied into a new managed int[] on each
			  // read.
			  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_INT)]
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  [DispId(1610678273)]
		  int SuperResolutionFactor
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
			  // The setter is declared after the getter, so it takes the next vtable slot;
			  // swapping the two accessors would swap the native calls.
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  [param: In()]
			  set;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("9405A04A-8E1A-4182-AFB3-9F94D2B927E4")]
	public interface ISwitchExternalControl
	{
		  [DispId(1610678272)]
		  Iom4AcquisitionRCW.ExternalControlState ExternalControlState
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  /// <summary>
		  /// The result is marshaled as a bare IUnknown, so callers must cast it to a typed
		  /// interface before calling anything on it; Disable below returns the same way.
		  /// </summary>
		  [return: MarshalAs(UnmanagedType.IUnknown)]
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  object Enable();

		  [return: MarshalAs(UnmanagedType.IUnknown)]
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  object Disable();

	}
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("9FBE09EE-F626-4644-9A92-3B812587B8E4")]
	public interface ISwitchExternalControlEvents
	{
		  /// <summary>
		  /// With PreserveSig on a void method, the native method is expected to return nothing,
		  /// and no HRESULT is checked or turned into an exception.
		  /// </summary>
		  [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
		  void ExternalControlStateChanged([In] Iom4AcquisitionRCW.ExternalControlState newState);

	}
	/// <summary>
	/// Has the same parameter list as ExternalControlStateChanged, so a handler can receive exactly
	/// the value the events method gets; ComVisible(false) keeps this delegate out of COM exposure.
	/// </summary>
	[ComVisible(false)]
	public delegate void ISwitchExternalControlEvents_ExternalControlStateChangedEventHandler([In] Iom4AcquisitionRCW.ExternalControlState newState);
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("403DCC2E-6DEB-466C-BE9A-755C8B989A1D")]
	public interface ISwitchExternalControlTracker
	{
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  void WaitForCompleted();

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("89FE53CC-948A-4551-9951-A57036E6F97E")]
	public interface ISynchronizedAcquisition
	{
		  [DispId(1610678272)]
		  double MinimumCycleTime
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("2209C364-E0D1-4CCC-8198-9E2F5516387B")]
	public interface ISynchronizedAcquisitionFactory
	{
		/// <summary>
		/// IndexerName gives the indexer the metadata name SupportsAcquisitionMode, while C#
		/// callers still write factory[iid]; the Guid is passed by read-only reference, so the
		/// native side receives a pointer to the 16-byte value.
		/// </summary>
		[IndexerName("SupportsAcquisitionMode")]
		  [DispId(1610678272)]
		  bool this[[In()] in Guid iid]
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  /// <summary>
		  /// Takes the GUID by reference, as the indexer does, and hands back the new object as a
		  /// raw IUnknown, so a caller can check the indexer with the same GUID before creating.
		  /// </summary>
		  [return: MarshalAs(UnmanagedType.IUnknown)]
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  object CreateAcquisitionMode([In()] ref Guid iid);

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("FCCDE5C1-1FC5-4DE0-8533-550C6E9C0CC6")]
	public interface ISynchronizedAcquisitionWithRecording
	{
		  [DispId(1610678272)]
		  double MinimumCycleTime
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  /// <summary>
		  /// Returned as a raw IUnknown that needs a cast before use.
		  /// </summary>
		  [DispId(1610678273)]
		  object RecordingTracker
		  {
			  [return: MarshalAs(UnmanagedType.IUnknown)]
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("3D6914DD-5C5D-4840-A68C-A729EA4EAA8E")]
	public interface ISystemHeatingCycleSupport
	{
		  [DispId(1610678272)]
		  Iom4AcquisitionRCW.SystemHeatingSupportState SystemHeatingSupportState
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  /// <summary>
		  /// Both start methods return raw IUnknown objects rather than typed interfaces.
		  /// </summary>
		  [return: MarshalAs(UnmanagedType.IUnknown)]
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  object StartPrepareForHeating();

		  [return: MarshalAs(UnmanagedType.IUnknown)]
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  object StartRecoverAfterHeating();

	}
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("F169A2C0-A969-487D-965B-0F08D2F8E2C4")]
	public interface ISystemHeatingCycleSupportEvents
	{
		  [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
		  void SystemHeatingSupportStateChanged([In()] Iom4AcquisitionRCW.SystemHeatingSupportState heatingState);

	}
	[ComVisible(false)]
	public delegate void ISystemHeatingCycleSupportEvents_SystemHeatingSupportStateChangedEventHandler([In()] Iom4AcquisitionRCW.SystemHeatingSupportState heatingState);
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("44AC9158-3FDF-4DC8-9AA1-73DBB3561606")]
	public interface ISystemHeatingCycleSupportTracker
	{
		  [DispId(1610678272)]
		  double Progress
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  [MethodImpl(MethodImplOptions.InternalCall)]
		  void WaitForCompleted();

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("4D449F7D-4B9A-4FB0-B1FA-3A88D8A2534D")]
	public interface ISystemState
	{
		  [DispId(1610678272)]
		  object SystemState
		  {
			  [return: MarshalAs(UnmanagedType.IUnknown)]
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

	}
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("996DD6AA-6FD9-4A5F-99ED-054807B8C96E")]
	public interface ITemperatureWarningEvents
	{
		  /// <summary>
		  /// Takes no arguments, so the matching delegate below has an empty parameter list.
		  /// </summary>
		  [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
		  void FrozenCoolingSystem();

	}
	[ComVisible(false)]
	public delegate void ITemperatureWarningEvents_FrozenCoolingSystemEventHandler();
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("322A966E-7737-4BD6-9F64-E5A2A002E1F2")]
	public interface ITimeEstimate
	{
		  [DispId(1610678272)]
		  double EstimatedTime
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("12A64E1D-09AA-4669-B368-1C7F7A966F82")]
	public interface IUpdateActiveAcquisition
	{
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  void UpdateParameters();

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("20869B5B-3D44-43AF-AE61-222AA2D60F22")]
	public interface IVaridistantFractions
	{
		  [DispId(1610678272)]
		  Iom4AcquisitionRCW.RangeInt[] Fractions
		  {
			  // The array crosses as a SAFEARRAY of VT_RECORD elements of RangeInt, so RangeInt's
			  // field order and Pack=4 layout must match the native record; the setter uses the
			  // same marshaling.
			  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD)]
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  [param: In()]
			  [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD)]
			  set;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("4B9F7F4A-B349-417C-A1F2-17921474E5B0")]
	public interface IVirtualDetectorFactory
	{
		  [DispId(1610678272)]
		  int MaximumNumberOfVirtualDetectors
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

		  [MethodImpl(MethodImplOptions.InternalCall)]
		  bool SupportsVirtualDetector([In()] ref Guid riidOperation);

		  /// <summary>
		  /// The GUID is passed by reference, and the created object comes back as a raw IUnknown.
		  /// </summary>
		  [return: MarshalAs(UnmanagedType.IUnknown)]
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  object CreateVirtualDetector([In()] ref Guid riidOperation);

		  /// <summary>
		  /// Accepts any object marshaled as IUnknown, such as one element of VirtualDetectors.
		  /// </summary>
		  [MethodImpl(MethodImplOptions.InternalCall)]
		  void RemoveVirtualDetector([In(), MarshalAs(UnmanagedType.IUnknown)] object vd);

		  [DispId(1610678276)]
		  object[] VirtualDetectors
		  {
			  // A SAFEARRAY of VT_UNKNOWN becomes object[]; each element is a raw COM object that
			  // needs its own cast.
			  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
		  }

	}
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("30D90627-349D-4E75-AC8B-BD7923327D69")]
	public interface IVirtualDetectorMask
	{
		  [DispId(1610678272)]
		  Iom4AcquisitionRCW.VirtualDetectorBitMask BitMask
		  {
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  get;
			  [MethodImpl(MethodImplOptions.InternalCall)]
			  [param: In()]
			  set;
		  }

	}
	/// <summary>
	/// ImageCorrectionModeNone aliases ImageCorrectionMode_None, so both names are 0 and ToString
	/// on that value may yield either name; a switch cannot list both as separate cases.
	/// </summary>
	public enum ImageCorrectionMode
	{
		ImageCorrectionMode_None = 0,
		ImageCorrectionMode_Dark = 1,
		ImageCorrectionMode_DarkAndGain = 2,
		ImageCorrectionModeDefects = 3,
		ImageCorrectionModeGainRef = 4,
		ImageCorrectionModeNone = ImageCorrectionMode_None
	}
	public enum ImageQualityOptions
	{
		ImageQualityOptions_MaximizeQuality = 0,
		ImageQualityOptions_MaximizeSpeed = 1,
	}
	public enum ImagingMode
	{
		ImagingMode_Integrating = 0,
		ImagingMode_Counting = 1,
	}
	/// <summary>
	/// InsertionStateInserted and InsertionStateRetracted alias 3 and 1, while Intermediate, Moving
	/// and NotOperational add the new values 5 to 7.
	/// </summary>
	public enum InsertionState
	{
		InsertionState_Unknown = 0,
		InsertionState_Retracted = 1,
		InsertionState_Inserting = 2,
		InsertionState_Inserted = 3,
		InsertionState_Retracting = 4,
		InsertionStateInserted = InsertionState_Inserted,
		InsertionStateIntermediate = 5,
		InsertionStateMoving = 6,
		InsertionStateNotOperational = 7,
		InsertionStateRetracted = InsertionState_Retracted
	}
	/// <summary>
	/// jsCancelled (6), jsCompleted (7) and jsError (8) are distinct values, not aliases of
	/// JobState_Cancelled (4) or JobState_Completed (3), so a test for a finished job must check
	/// both sets.
	/// </summary>
	public enum JobState
	{
		JobState_Waiting = 0,
		JobState_Stalled = 1,
		JobState_Transferring = 2,
		JobState_Completed = 3,
		JobState_Cancelled = 4,
		JobState_Failed = 5,
		jsCancelled = 6,
		jsCompleted = 7,
		jsError = 8
	}
	/// <summary>
	/// No member has the value 7, and NotOperationalCauseNone (21) is a different value from
	/// NotOperationalCause_Okay (0).
	/// </summary>
	public enum NotOperationalCause
	{
		NotOperationalCause_Okay = 0,
		NotOperationalCause_NotOperational = 1,
		NotOperationalCause_NoConnection = 2,
		NotOperationalCause_VacuumLevel = 3,
		NotOperationalCause_NotAtOperationalTemperature = 4,
		NotOperationalCause_NotCalibrated = 5,
		NotOperationalCause_HardwareFailure = 6,
		NotOperationalCause_CoolingFailure = 8,
		NotOperationalCause_WaterleakDetected = 9,
		NotOperationalCause_LowWaterFlow = 10,
		NotOperationalCause_ConfigurationMismatch = 11,
		NotOperationalCause_DeviceInSafeState = 12,
		NotOperationalCause_MissingLicense = 13,
		NotOperationalCause_UnderExternalControl = 14,
		NotOperationalCause_DisabledForHeatingCycle = 15,
		NotOperationalCauseBeamTimeout = 16,
		NotOperationalCauseNoMagnification = 17,
		NotOperationalCauseNoPower = 18,
		NotOperationalCauseNoPressure = 19,
		NotOperationalCauseNoSource = 20,
		NotOperationalCauseNone = 21,
		NotOperationalCauseNotAvailable = 22,
		NotOperationalCauseThreadTerminated = 23,
		NotOperationalCauseTimedOut = 24,
		NotOperationalCauseVacuumNotSafe = 25,
		NotOperationalCauseWrongEnergyLadder = 26
	}
	/// <summary>
	/// Each unprefixed name aliases one of the first six values, so the enum holds only 0 to 5; for
	/// example, OutputFileFormatTIFFEER equals OutputFileFormat_TIFF_EER, which is 4.
	/// </summary>
	public enum OutputFileFormat
	{
		OutputFileFormat_MRC = 0,
		OutputFileFormat_MRCPacked = 1,
		OutputFileFormat_TIFF = 2,
		OutputFileFormat_TIFF_LZW = 3,
		OutputFileFormat_TIFF_EER = 4,
		OutputFileFormat_DM4 = 5,
		OutputFileFormatDM4 = OutputFileFormat_DM4,
		OutputFileFormatMRC = OutputFileFormat_MRC,
		OutputFileFormatMRCPacked = OutputFileFormat_MRCPacked,
		OutputFileFormatTIFF = OutputFileFormat_TIFF,
		OutputFileFormatTIFFEER = OutputFileFormat_TIFF_EER,
		OutputFileFormatTIFFLZW = OutputFileFormat_TIFF_LZW
	}
	/// <summary>
	/// DangerOfCollision (7) and DeviceIsNotSafe (8) are new values; the other unprefixed names
	/// alias existing ones.
	/// </summary>
	public enum ProtectionCause
	{
		ProtectionCause_None = 0,
		ProtectionCause_UnsupportedOpticalSettings = 1,
		ProtectionCause_UnsupportedEnergyFilterSettings = 2,
		ProtectionCause_UnsupportedSourceSettings = 3,
		ProtectionCause_DeviceSafetyFailure = 4,
		ProtectionCause_TooHighDose = 5,
		ProtectionCause_DeviceCollision = 6,
		ProtectionCauseDangerOfCollision = 7,
		ProtectionCauseDeviceIsNotSafe = 8,
		ProtectionCauseNone = ProtectionCause_None,
		ProtectionCauseTooHighDose = ProtectionCause_TooHighDose,
		ProtectionCauseUnsupportedEnergyFilterSettings = ProtectionCause_UnsupportedEnergyFilterSettings,
		ProtectionCauseUnsupportedOpticalSettings = ProtectionCause_UnsupportedOpticalSettings,
		ProtectionCauseUnsupportedSourceSettings = ProtectionCause_UnsupportedSourceSettings
	}
	/// <summary>
	/// Every unprefixed name aliases a prefixed one, so the enum spans only 0 to 4.
	/// </summary>
	public enum ProtectionEffect
	{
		ProtectionEffect_None = 0,
		ProtectionEffect_ForcedBlank = 1,
		ProtectionEffect_CloseColumnValves = 2,
		ProtectionEffect_DeviceRetract = 3,
		ProtectionEffect_OperationFailed = 4,
		ProtectionEffectCloseColumnValves = ProtectionEffect_CloseColumnValves,
		ProtectionEffectDeviceRetract = ProtectionEffect_DeviceRetract,
		ProtectionEffectForcedBlank = ProtectionEffect_ForcedBlank,
		ProtectionEffectNone = ProtectionEffect_None,
		ProtectionEffectOperationFailed = ProtectionEffect_OperationFailed
	}
	/// <summary>
	/// Values start at 1, so default(ProtectionMechanism), which is 0, matches no named member.
	/// </summary>
	public enum ProtectionMechanism
	{
		ProtectionMechanism_SystemStateCheck = 1,
		ProtectionMechanism_OverdoseDetection = 2,
		ProtectionMechanism_DosePrediction = 3,
		ProtectionMechanism_CollisionPrevention = 4,
		ProtectionMechanismCollisionPrevention = ProtectionMechanism_CollisionPrevention,
		ProtectionMechanismDosePrediction = ProtectionMechanism_DosePrediction,
		ProtectionMechanismOverdoseDetection = ProtectionMechanism_OverdoseDetection,
		ProtectionMechanismSystemStateCheck = ProtectionMechanism_SystemStateCheck
	}
	public enum RecordingState
	{
		RecordingState_NotRecording = 0,
		RecordingState_PreRecording = 1,
		RecordingState_Recording = 2,
	}
	/// <summary>
	/// Sequential with Pack=8: origin sits at offset 0, then 4 padding bytes, then x, y and z at 8,
	/// 16 and 24, for 32 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct LocationCoordinates
	{
		public System.Int32 origin;
		public System.Double x;
		public System.Double y;
		public System.Double z;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct OperationalStatusInfo
	{
		/// <summary>
		/// VariantBool marshals as a 2-byte VARIANT_BOOL, where true is -1 and false is 0.
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean operational;
		/// <summary>
		/// Kept as Int32 rather than an enum, so the marshaler passes any value through unchanged,
		/// including one with no enum name; converting to an enum type is the caller's cast.
		/// </summary>
		public System.Int32 notOperationalCauseID;
		[MarshalAs(UnmanagedType.BStr)]
		public System.String notOperationalCauseDescription;
	}
	/// <summary>
	/// Pack=4: the 2-byte flag is followed by 2 padding bytes, then the two ints at offsets 4 and
	/// 8, for 12 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[Guid("0EE1FACB-21FC-4538-982E-C9BD7DEFE0CF")]
	public struct OpticsShutterControlSettings
	{
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean useExternalControl;
		public System.Int32 inputToShutter;
		public System.Int32 inputToBlanker;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("E3D5A76E-332E-405B-87A8-A4382C2EA333")]
	public struct PositionError
	{
		public System.Int32 segmentId;
		public System.Double shapingTime;
		public Iom4AcquisitionRCW.ElementLine element;
		public System.Double currentPositionError;
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean referenceAcquisitionAcceptanceIsRecommended;
	}
	/// <summary>
	/// Same fields as PositionError minus shapingTime, so the two layouts differ and cannot be
	/// swapped in marshaling.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("B21222E1-682E-4298-9520-8779311DA96B")]
	public struct PositionError2
	{
		public System.Int32 segmentId;
		public Iom4AcquisitionRCW.ElementLine element;
		public System.Double currentPositionError;
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean referenceAcquisitionAcceptanceIsRecommended;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("5E65F0E4-7A40-4F67-8A0B-9CA7C836394A")]
	public struct ProtectionStatusInfo
	{
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean protectionActive;
		/// <summary>
		/// Both ids are plain Int32, so the marshaler neither checks nor maps their values.
		/// </summary>
		public System.Int32 protectionCauseId;
		public System.Int32 protectionEffectId;
		[MarshalAs(UnmanagedType.BStr)]
		public System.String protectionCauseDescription;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("9D1DCFEF-3B82-405E-9CDE-D7275A09F71A")]
	public struct RangeDouble
	{
		public System.Double minimum;
		public System.Double maximum;
	}
	/// <summary>
	/// The element type of the Fractions SAFEARRAY: two ints with no padding, 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[Guid("9FCA3885-152E-43F3-AEBE-6C6C080EF471")]
	public struct RangeInt
	{
		public System.Int32 minimum;
		public System.Int32 maximum;
	}
	/// <summary>
	/// Four ints with no padding, 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[Guid("B4481B3A-3156-4367-A425-982B4454E06F")]
	public struct RectangleInt
	{
		public System.Int32 left;
		public System.Int32 top;
		public System.Int32 right;
		public System.Int32 bottom;
	}
	/// <summary>
	/// The double fills offsets 0 to 7, and the int at 8 is padded out to 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct ReferenceAcquisitionCameraDefaults
	{
		public System.Double defaultExposureTime;
		public System.Int32 numberOfAcquisitions;
	}
	/// <summary>
	/// Layout under Pack=8: three ints at 0, 4 and 8, then a 2-byte flag at 12 and 2 padding bytes,
	/// then doubles at 16 and 24, an int at 32, a flag at 36 with 2 padding bytes, and doubles at
	/// 40 and 48, for 56 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct ReferenceAcquisitionCameraInputRange
	{
		public System.Int32 rangeGroup;
		public System.Int32 minimumIntensity;
		public System.Int32 maximumIntensity;
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean supportsDoseRate;
		public System.Double minimumDoseRate;
		public System.Double maximumDoseRate;
		public System.Int32 areaFactor;
		[MarshalAs(UnmanagedType.VariantBool)]
		public System.Boolean supportsTotalDose;
		public System.Double minimumTotalDose;
		public System.Double maximumTotalDose;
	}
}
