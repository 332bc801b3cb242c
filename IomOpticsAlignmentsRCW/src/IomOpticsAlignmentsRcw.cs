using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsAlignmentsRCW
{
	// IBeamDcDeflectorAlignments3
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("B0E733DF-22FC-4A89-AE13-65C08F80E9A3")]
	public interface IBeamDcDeflectorAlignments3
	{
		// PerpendicularCorrection
		[DispId(0x60010000)]
		Rendario.Common.gen.CoordinateFloat PerpendicularCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DarkFieldBeamTiltCalibration
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat DarkFieldBeamTiltCalibration { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// BeamShiftDependentCondenserStigmationMatrix
		[DispId(0x60010004)]
		Rendario.Common.gen.TransformationMatrix2D BeamShiftDependentCondenserStigmationMatrix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DcDeflectorAlignments
		[DispId(0x60010006)]
		object DcDeflectorAlignments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
	}

	// ICondenserDcDeflectorAlignments3
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("ED230D44-6428-47D8-A072-60D6DA5764FF")]
	public interface ICondenserDcDeflectorAlignments3
	{
		// TiltOffset
		[DispId(0x60010000)]
		Rendario.Common.gen.CoordinateFloat TiltOffset { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// ShiftOffset
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat ShiftOffset { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DcDeflectorAlignments
		[DispId(0x60010004)]
		object DcDeflectorAlignments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
	}

	// ICustomScanFieldOfViewCalibrations
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("99D37CAE-3EC2-478B-9886-A6465782A490")]
	public interface ICustomScanFieldOfViewCalibrations
	{
		// Insert
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Insert([In] double accelerationVoltage, [In, MarshalAs(UnmanagedType.IUnknown)] object mode, [In] double nominal, [In] double calibrated);
		
		// Delete
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] double accelerationVoltage, [In, MarshalAs(UnmanagedType.IUnknown)] object mode, [In] double nominal);
		
		// GetCollection
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
		IomOpticsSharedRCW.IFieldOfView[] GetCollection([In] double accelerationVoltage, [In, MarshalAs(UnmanagedType.IUnknown)] object mode);
		
		// GetItem
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IomOpticsSharedRCW.IFieldOfView GetItem([In] double accelerationVoltage, [In, MarshalAs(UnmanagedType.IUnknown)] object mode, [In] double nominal);
	}

	// IDcDeflectorAlignments3
	[ComImport, Guid("B0E733DF-22FC-4A89-AE13-65C08F80E9A4"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDcDeflectorAlignments3
	{
		// Tilt
		[DispId(0x60010000)]
		Rendario.Common.gen.CoordinateFloat Tilt { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// Shift
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat Shift { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// TiltPivotPoint
		[DispId(0x60010004)]
		Rendario.Common.gen.CoordinateFloat TiltPivotPoint { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// ShiftPivotPoint
		[DispId(0x60010006)]
		Rendario.Common.gen.CoordinateFloat ShiftPivotPoint { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// LowerCorrection
		[DispId(0x60010008)]
		Rendario.Common.gen.CoordinateFloat LowerCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// ShiftWobbler
		[DispId(0x6001000a)]
		object ShiftWobbler { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
	}

	// IDcDeflectorLowLevel
	[Guid("C115BF9E-D267-4EC5-85A4-FA69C8D964FA"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IDcDeflectorLowLevel
	{
		// RawOutputValueLower
		[DispId(0x60010000)]
		Rendario.Common.gen.CoordinateFloat RawOutputValueLower { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// RawOutputValueUpper
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat RawOutputValueUpper { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
	}

	// IDistortionCorrection2
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("DBBFDD5A-D9DF-43BD-83F1-D4CE503BA113")]
	public interface IDistortionCorrection2
	{
		// Distortion
		[DispId(0x60010000)]
		Rendario.Common.gen.CoordinateFloat Distortion { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DistortionCorrection
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat DistortionCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DistortionCorrectionCollection
		[DispId(0x60010004)]
		object[] DistortionCorrectionCollection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)] set; }
		
		// StigToStig
		[DispId(0x60010006)]
		Rendario.Common.gen.TransformationMatrix2D StigToStig { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
	}

	// IGunDcDeflectorAlignments3
	[ComImport, Guid("98D62E60-99B2-404A-9A9B-3BD1297A4730"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGunDcDeflectorAlignments3
	{
		// SpotListArray
		[DispId(0x60010000)]
		object[] SpotListArray { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)] set; }

		// SpotList
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat SpotList { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DcDeflectorAlignments
		[DispId(0x60010004)]
		object DcDeflectorAlignments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
		
		// GunLensCorrection
		[DispId(0x60010005)]
		object GunLensCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
	}

	// IGunDcDeflectorGunLensCorrectionAlignments
	[ComImport, Guid("9F4FC54A-5096-4321-A74B-E0E76759F3DC"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGunDcDeflectorGunLensCorrectionAlignments
	{
		// ResetAllShiftCorrections
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetAllShiftCorrections();
		
		// ResetAllTiltCorrections
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetAllTiltCorrections();
		
		// ShiftCorrection
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat ShiftCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// TiltCorrection
		[DispId(0x60010004)]
		Rendario.Common.gen.CoordinateFloat TiltCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
	}

	// IGunStigmatorGunLensCorrectionAlignments
	[Guid("1F00B101-DEA3-4939-B439-F339F3969F1A"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IGunStigmatorGunLensCorrectionAlignments
	{
		// ResetAllCorrections
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetAllCorrections();
		
		// Correction
		[DispId(0x60010001)]
		Rendario.Common.gen.CoordinateFloat Correction { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
	}

	// IImageDcDeflectorAlignments3
	[Guid("1581B770-4150-4915-AEEB-E1BC64987660"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IImageDcDeflectorAlignments3
	{
		// MagnificationDependentShiftCorrection
		[DispId(0x60010000)]
		Rendario.Common.gen.CoordinateFloat MagnificationDependentShiftCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// MagnificationDependentTiltCorrection
		[DispId(0x60010002)]
		Rendario.Common.gen.CoordinateFloat MagnificationDependentTiltCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		
		// DcDeflectorAlignments
		[DispId(0x60010004)]
		object DcDeflectorAlignments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
	}
}
