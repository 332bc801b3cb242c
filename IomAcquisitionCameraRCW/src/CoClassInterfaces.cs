/*
 * Declares the COM-facing interfaces that C# code instantiates. Because each one carries ComImport
 * and a CoClass attribute, an expression such as new Ceta() compiles to creating the named class,
 * here CetaClass, and the result is typed as the interface. Each interface joins a functional
 * interface with an _Event interface, so one reference exposes both the object's methods and its
 * events. The Guid attribute fixes the interface identity that is used when the COM object is
 * queried.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
	/// <summary>
	/// new CameraAcquisitionAndPreviewTask() yields a CameraAcquisitionAndPreviewTaskClass. Its
	/// state, error and combined-state events can be reached on the result without a cast.
	/// </summary>
	[ComImport, Guid("4316FB04-DFD2-4A51-BF93-FA18A68457F0"), CoClass(typeof(CameraAcquisitionAndPreviewTaskClass))]
	public interface CameraAcquisitionAndPreviewTask : ICameraAcquisitionAndPreviewTask, ICameraAcquisitionAndPreviewTaskEvents_Event
	{
	}

	/// <summary>
	/// Each detector interface pairs its own functional interface with
	/// ICameraDetector2Events_Event, so every detector interface shares one event set.
	/// </summary>
	[ComImport, Guid("370344C0-D5E1-4267-A215-38EFA4765004"), CoClass(typeof(CameraDetector2Class))]
	public interface CameraDetector2 : ICameraDetector2, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("0E0C4FE5-686A-4E94-8628-E176291F19B3"), CoClass(typeof(CameraDetector3Class))]
	public interface CameraDetector3 : ICameraDetector3, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("96DEF89B-CD22-4460-8785-911B7230BC52"), CoClass(typeof(Flucam3Class))]
	public interface Flucam3 : IFlucam2, ICameraDetector2Events_Event
	{
	}

	/// <summary>
	/// The non-embedded camera gets its own event interface, whose single OnStateChanged event is
	/// unrelated to the task events of the same name.
	/// </summary>
	[ComImport, Guid("8C0ABE04-B673-4AD4-B9FA-95BB360D2C34"), CoClass(typeof(NonEmbeddedCameraClass))]
	public interface NonEmbeddedCamera : INonEmbeddedCamera, INonEmbeddedCameraEvents_Event
	{
	}

	[ComImport, Guid("2A1CB2A4-3948-4BCA-A8C0-E4CAAC0F4E06"), CoClass(typeof(GardatraDirectDetectionCameraClass))]
	public interface GardatraDirectDetectionCamera : IGardatraDirectDetectionCamera, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("0DD3AA32-D669-47BB-9125-A56CBD06FC29"), CoClass(typeof(FalconEC2Class))]
	public interface FalconEC2 : IFalconEC2, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("70490010-43FA-4A7D-BB27-5DCA9061865F"), CoClass(typeof(FlucamClass))]
	public interface Flucam : IFlucam, ICameraDetector2Events_Event
	{
	}

	/// <summary>
	/// A recording task exposes a single RecordingStateChanged event through
	/// ICameraRecordingTaskEvents_Event.
	/// </summary>
	[ComImport, Guid("0DF1A5A6-1093-4281-98D6-842079F9A422"), CoClass(typeof(CameraRecordingTaskClass))]
	public interface CameraRecordingTask : ICameraRecordingTask, ICameraRecordingTaskEvents_Event
	{
	}

	/// <summary>
	/// Only ICameraTaskEvents_Event is inherited here. The ICameraTaskEvents2 and
	/// ICameraTaskEvents3 event sets are reached through their own _Event interfaces.
	/// </summary>
	[ComImport, Guid("98E593EE-8021-4FD8-8E64-DC233FA72A35"), CoClass(typeof(CameraTaskClass))]
	public interface CameraTask : ICameraTask, ICameraTaskEvents_Event
	{
	}

	[ComImport, Guid("1EBDB390-B899-4900-93EE-A4BA18A4D721"), CoClass(typeof(Ceta3Class))]
	public interface Ceta3 : ICeta3, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("77D397E1-3B62-4BE0-BB78-07C809FE034D"), CoClass(typeof(CetaClass))]
	public interface Ceta : ICeta, ICameraDetector2Events_Event
	{
	}

	/// <summary>
	/// The protector's StateChanged comes from ICmosProtectorEvents_Event, not from the detector
	/// event set.
	/// </summary>
	[ComImport, Guid("1604A112-8154-496D-B6B0-580A19A61A6A"), CoClass(typeof(CmosProtectorClass))]
	public interface CmosProtector : ICmosProtector, ICmosProtectorEvents_Event
	{
	}

	[ComImport, Guid("B6AB9898-BEAA-46A1-BDDE-1DF65B3D6D79"), CoClass(typeof(Falcon2Class))]
	public interface Falcon2 : IFalcon2, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("1741C612-4F06-4555-8A48-B9DD38761FEA"), CoClass(typeof(FalconClass))]
	public interface Falcon : IFalcon, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("F19414A9-39B4-4097-B833-A0B13EB16FF7"), CoClass(typeof(GardatraDirectDetectionCamera3Class))]
	public interface GardatraDirectDetectionCamera3 : IGardatraDirectDetectionCamera3, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("FDF086F5-00AB-41E0-9288-B48E444E4FAF"), CoClass(typeof(GardatraDirectDetectionCamera2Class))]
	public interface GardatraDirectDetectionCamera2 : IGardatraDirectDetectionCamera2, ICameraDetector2Events_Event
	{
	}

	[ComImport, Guid("96DEF89B-CD22-4460-8785-911B7230BC52"), CoClass(typeof(Flucam2Class))]
	public interface Flucam2 : IFlucam2, ICameraDetector2Events_Event
	{
	}
}
