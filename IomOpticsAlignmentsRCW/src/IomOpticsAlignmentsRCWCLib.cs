/*
 * Declares the .NET side of a set of COM interfaces for optics alignments, so managed code can
 * drive a native component through runtime-callable wrappers without a generated interop assembly.
 * Every interface is ComImport and InterfaceIsIUnknown, so each call goes through the native
 * vtable in the order the members are declared here. Inserting, removing or reordering any member
 * shifts every later slot, and calls then reach the wrong native function. Two families of enums
 * carry the same numbering: the MIDL-named ones, and the named ones that member signatures
 * reference through ComAliasName.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace IomOpticsAlignmentsRCW {
	
	
	/// <summary>
	///IOpticsBoards Interface
	///</summary>
	[Guid("D1D4C420-234D-4BC8-8789-A3D8A8EDF3BE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IOpticsBoards {
		
		/// <summary>
		/// Disable and Enable are vtable slots 3 and 4, right after the three IUnknown methods.
		/// Without PreserveSig, a failing HRESULT from either call is thrown as a .NET exception
		/// instead of being returned.
		/// </summary>
		void Disable();
		
		void Enable();
		
		/// <summary>
		/// Read-only and declared after Enable and Disable, so its getter takes the next vtable
		/// slot. The native value arrives as a 32-bit integer and is read as enOpticsBoardsState,
		/// where 0 to 3 run from Enabling to Disabled.
		/// </summary>
		[DispId(1610678274)]
		[ComAliasName("IomOpticsAlignmentsRCW.enOpticsBoardsState")]
		IomOpticsAlignmentsRCW.enOpticsBoardsState State {
			[return: ComAliasName("IomOpticsAlignmentsRCW.enOpticsBoardsState")]
			get;
		}
		
		/// <summary>
		/// The native BSTR is copied into a managed string and the native buffer is freed by the
		/// marshaller. It is the last member, so its getter is the final slot of this interface.
		/// </summary>
		[DispId(1610678275)]
		string ErrorReason {
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
	
	/// <summary>
	///IOpticsGunLensCorrectionAlignments Interface
	///</summary>
	[Guid("5C1671E5-D5C6-48BC-B72F-C20C883A7D7D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IOpticsGunLensCorrectionAlignments {
		
		/// <summary>
		/// This method comes before the property, so its slot precedes both GunCrossoverOffset
		/// accessors. Reordering it would send calls to the getter.
		/// </summary>
		void ResetAllGunCrossoverOffsets();
		
		/// <summary>
		/// A read-write double. The getter comes before the setter, so they fill two consecutive
		/// vtable slots.
		/// </summary>
		[DispId(1610678273)]
		double GunCrossoverOffset {
			get;
			[param: In()]
			set;
		}
	}
	
	/// <summary>
	///IPhasePlatesPower Interface
	///</summary>
	[Guid("02D258C8-0A32-456E-B037-3061619577BA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IPhasePlatesPower {
		
		/// <summary>
		/// Same member layout as IOpticsBoards, but with its own GUID and state enum. A cast
		/// between the two wrappers goes through QueryInterface and is not a reinterpretation.
		/// </summary>
		void Disable();
		
		void Enable();
		
		[DispId(1610678274)]
		[ComAliasName("IomOpticsAlignmentsRCW.enPhasePlatesPowerState")]
		IomOpticsAlignmentsRCW.enPhasePlatesPowerState State {
			[return: ComAliasName("IomOpticsAlignmentsRCW.enPhasePlatesPowerState")]
			get;
		}
		
		[DispId(1610678275)]
		string ErrorReason {
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
	
	/// <summary>
	///IOpticsAlignments6 Interface
	///</summary>
	[Guid("DA4E16B7-CE3C-4FE1-8567-42D71D43484C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IOpticsAlignments6 {
		
		/// <summary>
		/// The file name crosses as a BSTR. SaveToFile, LoadFromFile and SaveToRegistry fill the
		/// first three slots, ahead of every property of this interface.
		/// </summary>
		void SaveToFile([In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
		
		void LoadFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
		
		void SaveToRegistry();
		
		/// <summary>
		/// A scalar double property. The array form is written separately through SetIntensityList
		/// further down.
		/// </summary>
		[DispId(1610678275)]
		double IntensityList {
			get;
			[param: In()]
			set;
		}
		
		[DispId(1610678277)]
		double IntensityPreset {
			get;
			[param: In()]
			set;
		}
		
		/// <summary>
		/// The result is an untyped IUnknown. To use it, cast it to a ComImport interface, which
		/// performs QueryInterface and throws InvalidCastException if the native object does not
		/// support that interface.
		/// </summary>
		[DispId(1610678279)]
		object DistortionCorrection {
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
		
		/// <summary>
		/// The matrix crosses as a COM interface pointer in both directions, so the getter hands
		/// back a wrapper around the native object. The setter passes a reference and does not copy
		/// values.
		/// </summary>
		[DispId(1610678280)]
		Rendario.Common.gen.TransformationMatrix2D ImageShiftToBeamShiftConversionMatrix {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispId(1610678282)]
		object StemBeamHardwareCorrection {
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
		
		[DispId(1610678283)]
		double CondenserCalibration {
			get;
			[param: In()]
			set;
		}
		
		/// <summary>
		/// A C# indexer exposed to COM under the name CondenserCalibrationForMode. It takes three
		/// enums as its key, for example enObjectiveMode_HM, enProbeMode_Nano and
		/// enIlluminationMode_Parallel, which cross as 1, 1 and 1. It is get-only, so it occupies a
		/// single slot.
		/// </summary>
		[IndexerName("CondenserCalibrationForMode")]
		[DispId(1610678285)]
		double this[[In()] [ComAliasName("IomOpticsAlignmentsRCW.enObjectiveMode")] IomOpticsAlignmentsRCW.enObjectiveMode objMode, [In()] [ComAliasName("IomOpticsAlignmentsRCW.enProbeMode")] IomOpticsAlignmentsRCW.enProbeMode probMode, [In()] [ComAliasName("IomOpticsAlignmentsRCW.enIlluminationMode_e")] IomOpticsAlignmentsRCW.enIlluminationMode_e illumMode] {
			get;
		}
		
		[DispId(1610678286)]
		double GunCrossover {
			get;
			[param: In()]
			set;
		}
		
		[DispId(1610678288)]
		double FocusCorrection {
			get;
			[param: In()]
			set;
		}
		
		[DispId(1610678290)]
		double SpotsizeDependentStemIntensityPreset {
			get;
			[param: In()]
			set;
		}
		
		[DispId(1610678292)]
		Rendario.Common.gen.TransformationMatrix2D AstigmatismCorrectionConversionMatrix {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispId(1610678294)]
		Rendario.Common.gen.TransformationMatrix2D ComaCorrectionConversionMatrix {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispId(1610678296)]
		double FocusPreset {
			get;
			[param: In()]
			set;
		}
		
		void InitIntensityZoom();
		
		void ClearFocusCorrectionList();
		
		/// <summary>
		/// The double[] is marshalled as a one-dimensional SAFEARRAY of VT_R8. SetMonoIntensityList
		/// takes the same shape.
		/// </summary>
		void SetIntensityList([In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] double[] pValues);
		
		void SetMonoIntensityList([In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] double[] pValues);
		
		/// <summary>
		/// Returned as a raw IUnknown, like DistortionCorrection. The caller must cast it to a COM
		/// interface before calling members on it.
		/// </summary>
		[DispId(1610678302)]
		object GunLensCorrectionAlignments {
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetContent();
		
		/// <summary>
		/// The out parameter receives a SAFEARRAY of BSTR, which the marshaller turns into a new
		/// string[] owned by the caller.
		/// </summary>
		void GetSections([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] sections);
		
		/// <summary>
		/// Takes the content and the section names as a BSTR and a SAFEARRAY of BSTR. It is
		/// declared next to WaitSetContent, and the event interface below reports a success flag
		/// through SetAlignmentContentFinished.
		/// </summary>
		void StartSetContent([In()] [MarshalAs(UnmanagedType.BStr)] string content, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] sections);
		
		void WaitSetContent();
		
		/// <summary>
		/// Unlike SaveToFile and LoadFromFile, the folder and the file name are passed as two
		/// separate BSTR arguments.
		/// </summary>
		void SaveToFileCustomPath([In()] [MarshalAs(UnmanagedType.BStr)] string folderPath, [In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
		
		void LoadFromFileCustomPath([In()] [MarshalAs(UnmanagedType.BStr)] string folderPath, [In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
	}
	
	/// <summary>
	///IOpticsAlignmentsEvents Interface
	///</summary>
	[Guid("02EE2C02-1008-4AF7-92D4-C765B1F3B373")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)))]
	public interface IOpticsAlignmentsEvents {
		
		/// <summary>
		/// FNonExtensible marks this interface's type information as fixed at these members. Its
		/// single slot receives a bool success value.
		/// </summary>
		void SetAlignmentContentFinished(bool success);
	}
	
	/// <summary>
	/// ComVisible(false) hides this delegate from COM. Its signature matches
	/// SetAlignmentContentFinished, so a handler with this shape can receive the callback's success
	/// flag.
	/// </summary>
	[ComVisible(false)]
	public delegate void IOpticsAlignmentsEvents_SetAlignmentContentFinishedEventHandler(bool success);
	
	/// <summary>
	///IXLensAlignments Interface
	///</summary>
	[Guid("3852F95F-52DD-48BF-A412-3F8D995BDC61")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IXLensAlignments {
		
		/// <summary>
		/// RawPresetMinimum and RawPresetMaximum are read-only and follow the RawPreset getter and
		/// setter. They give a range a caller can compare against before assigning RawPreset.
		/// </summary>
		[DispId(1610678272)]
		double RawPreset {
			get;
			[param: In()]
			set;
		}
		
		[DispId(1610678274)]
		double RawPresetMinimum {
			get;
		}
		
		[DispId(1610678275)]
		double RawPresetMaximum {
			get;
		}
	}
	
	/// <summary>
	///IStigmatorLowLevel Interface
	///</summary>
	[Guid("DABF2384-C108-43A3-A7A4-B219EE44C4AD")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IStigmatorLowLevel {
		
		/// <summary>
		/// The value crosses as a COM interface pointer in both directions, so the get and set
		/// accessors work on native CoordinateFloat objects, not on managed copies.
		/// </summary>
		[DispId(1610678272)]
		Rendario.Common.gen.CoordinateFloat RawOutputValue {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}
	
	/// <summary>
	///IXDcDeflectorAlignments Interface
	///</summary>
	[Guid("BBB5466B-D08C-48B3-8A3D-979D5BE9FDBB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	[TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
	public interface IXDcDeflectorAlignments {
		
		/// <summary>
		/// The only member of this interface, returned as an untyped IUnknown that must be cast to
		/// a COM interface before use.
		/// </summary>
		[DispId(1610678272)]
		object DcDeflectorAlignments {
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
	}
	
	/// <summary>
	/// No member signature shown here uses this enum. Its values match enObjectiveMode one for one.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomOpticsAlignments_0001_0066_0001 {
		
		enObjectiveMode_LM = 0,
		
		enObjectiveMode_HM = 1,
		
		enObjectiveMode_Lorentz = 2,
	}
	
	public enum __MIDL___MIDL_itf_IomOpticsAlignments_0001_0066_0002 {
		
		enProbeMode_Micro = 0,
		
		enProbeMode_Nano = 1,
	}
	
	public enum __MIDL___MIDL_itf_IomOpticsAlignments_0001_0066_0003 {
		
		enIlluminationMode_None = 0,
		
		enIlluminationMode_Parallel = 1,
		
		enIlluminationMode_Probe = 2,
		
		enIlluminationMode_Free = 3,
	}
	
	/// <summary>
	/// Holds values 0 to 7 only. enAcDeflector continues to 15, so a cast of 8 or more into this
	/// type yields a value with no named member.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomOpticsAlignments_0001_0066_0004 {
		
		enAcDeflector_UpperXLine = 0,
		
		enAcDeflector_UpperXFrame = 1,
		
		enAcDeflector_UpperYLine = 2,
		
		enAcDeflector_UpperYFrame = 3,
		
		enAcDeflector_LowerXLine = 4,
		
		enAcDeflector_LowerXFrame = 5,
		
		enAcDeflector_LowerYLine = 6,
		
		enAcDeflector_LowerYFrame = 7,
	}
	
	/// <summary>
	/// Shares its numbering with enOpticsBoardsState, so a cast between the two keeps each state
	/// name.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomOpticsAlignments_0001_0093_0001 {
		
		enOpticsBoardsState_Enabling = 0,
		
		enOpticsBoardsState_Enabled = 1,
		
		enOpticsBoardsState_Disabling = 2,
		
		enOpticsBoardsState_Disabled = 3,
	}
	
	public enum __MIDL___MIDL_itf_IomOpticsAlignments_0001_0094_0001 {
		
		enPhasePlatesPowerState_Enabling = 0,
		
		enPhasePlatesPowerState_Enabled = 1,
		
		enPhasePlatesPowerState_Disabling = 2,
		
		enPhasePlatesPowerState_Disabled = 3,
	}
	
	/// <summary>
	///enObjectiveMode
	///</summary>
	public enum enObjectiveMode {
		
		/// <summary>
		///enObjectiveMode_LM Field
		///</summary>
		enObjectiveMode_LM = 0,
		
		/// <summary>
		///enObjectiveMode_HM Field
		///</summary>
		enObjectiveMode_HM = 1,
		
		/// <summary>
		///enObjectiveMode_Lorentz Field
		///</summary>
		enObjectiveMode_Lorentz = 2,
	}
	
	/// <summary>
	///enProbeMode
	///</summary>
	public enum enProbeMode {
		
		/// <summary>
		///enProbeMode_Micro Field
		///</summary>
		enProbeMode_Micro = 0,
		
		/// <summary>
		///enProbeMode_Nano Field
		///</summary>
		enProbeMode_Nano = 1,
	}
	
	/// <summary>
	///enIlluminationMode_e
	///</summary>
	public enum enIlluminationMode_e {
		
		/// <summary>
		///enIlluminationMode_None Field
		///</summary>
		enIlluminationMode_None = 0,
		
		/// <summary>
		///enIlluminationMode_Parallel Field
		///</summary>
		enIlluminationMode_Parallel = 1,
		
		/// <summary>
		///enIlluminationMode_Probe Field
		///</summary>
		enIlluminationMode_Probe = 2,
		
		/// <summary>
		///enIlluminationMode_Free Field
		///</summary>
		enIlluminationMode_Free = 3,
	}
	
	/// <summary>
	///enAcDeflector
	///</summary>
	public enum enAcDeflector {

		/// <summary>
		///enAcDeflector_UpperXLine Field
		///</summary>
		enAcDeflector_UpperXLine = 0,
		
		/// <summary>
		///enAcDeflector_UpperXFrame Field
		///</summary>
		enAcDeflector_UpperXFrame = 1,
		
		/// <summary>
		///enAcDeflector_UpperYLine Field
		///</summary>
		enAcDeflector_UpperYLine = 2,
		
		/// <summary>
		///enAcDeflector_UpperYFrame Field
		///</summary>
		enAcDeflector_UpperYFrame = 3,
		
		/// <summary>
		///enAcDeflector_LowerXLine Field
		///</summary>
		enAcDeflector_LowerXLine = 4,
		
		/// <summary>
		///enAcDeflector_LowerXFrame Field
		///</summary>
		enAcDeflector_LowerXFrame = 5,
		
		/// <summary>
		///enAcDeflector_LowerYLine Field
		///</summary>
		enAcDeflector_LowerYLine = 6,
		
		/// <summary>
		///enAcDeflector_LowerYFrame Field
		///</summary>
		enAcDeflector_LowerYFrame = 7,
		/// <summary>
		/// Values 8 to 15 have no counterpart in the MIDL-named enum on the same numbering. They
		/// continue the sequence straight after LowerYFrame.
		/// </summary>
		eAstigmatismX = 8,
		eAstigmatismY = 9,
		eBsScan2X = 10,
		eBsScan2Y = 11,
		eBsScanX = 12,
		eBsScanY = 13,
		eScanX = 14,
		eScanY = 15
	}
	
	/// <summary>
	///enOpticsBoardsState
	///</summary>
	public enum enOpticsBoardsState {
		
		/// <summary>
		///enOpticsBoardsState_Enabling Field
		///</summary>
		enOpticsBoardsState_Enabling = 0,
		
		/// <summary>
		///enOpticsBoardsState_Enabled Field
		///</summary>
		enOpticsBoardsState_Enabled = 1,
		
		/// <summary>
		///enOpticsBoardsState_Disabling Field
		///</summary>
		enOpticsBoardsState_Disabling = 2,
		
		/// <summary>
		///enOpticsBoardsState_Disabled Field
		///</summary>
		enOpticsBoardsState_Disabled = 3,
	}
	
	/// <summary>
	///enPhasePlatesPowerState
	///</summary>
	public enum enPhasePlatesPowerState {
		
		/// <summary>
		///enPhasePlatesPowerState_Enabling Field
		///</summary>
		enPhasePlatesPowerState_Enabling = 0,
		
		/// <summary>
		///enPhasePlatesPowerState_Enabled Field
		///</summary>
		enPhasePlatesPowerState_Enabled = 1,
		
		/// <summary>
		///enPhasePlatesPowerState_Disabling Field
		///</summary>
		enPhasePlatesPowerState_Disabling = 2,
		
		/// <summary>
		///enPhasePlatesPowerState_Disabled Field
		///</summary>
		enPhasePlatesPowerState_Disabled = 3,
	}
}
