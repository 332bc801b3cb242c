using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	/// <summary>
	/// Fractionation in which every frame is a fraction. It has no settings of its own; the
	/// capability is looked up by this interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAllFramesAsFractions
	{
	}

	/// <summary>
	/// Fractionation into a number of fractions of equal size.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEquidistantFractions
	{
		int NumberOfFractions { get; [param: In] set; }
	}

	/// <summary>
	/// Whether a recording stores the corrected data and the reference data, and whether the
	/// camera offers these choices.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRecordingDataCorrection
	{
		bool SupportsSaveCorrectedDataChoice { get; }

		bool SaveCorrectedData { get; [param: In] set; }

		bool SupportSavingReferenceData { get; }

		bool SaveReferenceData { get; [param: In] set; }
	}

	/// <summary>
	/// An acquisition mode that checks its parameters; Revise adjusts them to what the camera
	/// supports and tells whether they were valid.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IParameterValidation
	{
		bool Revise();
	}

	/// <summary>
	/// The dynamic range settings of an acquisition mode.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDynamicRangeControl
	{
		DynamicRangeCapabilities SupportedDynamicRangeCapabilities { get; }

		DynamicRangeOptions InputRange { get; [param: In] set; }

		int RangeExtension { get; [param: In] set; }

		bool HighDynamicRange { get; [param: In] set; }
	}

	/// <summary>
	/// Dose fraction recording of an acquisition mode: whether the integrated image is saved as
	/// well.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDoseFractionRecording
	{
		bool SupportSavingIntegratedImage { get; }

		bool SaveIntegratedImage { get; [param: In] set; }
	}

	/// <summary>
	/// The binning and readout area of the dose fraction preview.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDoseFractionPreviewSettings
	{
		Size2dInt PixelBinning { get; [param: In] set; }

		RectangleInt ReadoutArea { get; [param: In] set; }
	}

	/// <summary>
	/// Single acquisition of an acquisition mode. The capability is looked up by this interface;
	/// no caller uses a member of it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISingleAcquisition
	{
	}

	/// <summary>
	/// Continuous acquisition of an acquisition mode. The capability is looked up by this
	/// interface; no caller uses a member of it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IContinuousAcquisition
	{
	}

	/// <summary>
	/// Lets a client force the shutters under software control.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IShutterAssignmentOverride
	{
		bool ForceSoftwareShutterControl { get; [param: In] set; }
	}

	/// <summary>
	/// An EELS device as the acquisition object model finds it; callers read its device
	/// information through IDeviceInformation.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeviceEels
	{
	}
}

namespace Iom4AcquisitionRCW
{
	/// <summary>
	/// Tracks the dose fraction preview of a running acquisition; WaitForPreview returns when the
	/// next preview is available.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDoseFractionPreviewTracker
	{
		void WaitForPreview();
	}
}
