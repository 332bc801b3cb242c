/*
 * Declares the coclass interfaces of the acquisition service. Each one joins a default interface
 * with, where there is one, its .NET event interface, and names the class to create through the
 * CoClass attribute. Because each is ComImport with a CoClass attribute, C# lets client code write
 * new on the interface name and creates the named class instead, so a caller gets methods and
 * events from one type. The Guid on each is the interface identifier the runtime uses for that
 * type.
 */
using System;
using System.Runtime.InteropServices;

namespace Iom4AcquisitionServiceRCW
{
	/// <summary>
	/// EdxTraceExport and EdxTrace both offer an IsBusyChanged event, but through different event
	/// interfaces with different handler types.
	/// </summary>
	[ComImport, Guid("C32DDFF3-0956-4CA3-939A-204164B19FD7"), CoClass(typeof(EdxTraceExportClass))]
	public interface EdxTraceExport : IEdxTraceExport, IEdxTraceExportEvents_Event
	{
	}

	[ComImport, Guid("59DB0C26-0B78-4D33-A18A-02DA8EBE1224"), CoClass(typeof(EdxTraceClass))]
	public interface EdxTrace : IEdxTrace, IEdxTraceEvents_Event
	{
	}

	/// <summary>
	/// No event interface is inherited here, so this type offers no events to subscribe to; the
	/// same holds for the two reference image types, MutableKeyValuePairCollection and
	/// ScanAlignmentData.
	/// </summary>
	[ComImport, Guid("D1B1FF89-F648-4E06-AF36-80304ED8472A"), CoClass(typeof(EdxSettingCollectionClass))]
	public interface EdxSettingCollection : IEdxSettingCollection
	{
	}

	/// <summary>
	/// Calibration brings in the four status and progress events of ICalibrationEvents_Event.
	/// </summary>
	[ComImport, Guid("A81AFDC0-B768-48A7-A381-9063A6480E2F"), CoClass(typeof(CalibrationClass))]
	public interface Calibration : ICalibration, ICalibrationEvents_Event
	{
	}

	[ComImport, Guid("034E41BA-D796-49D0-ADB6-ECEE98129802"), CoClass(typeof(MutableKeyValuePairCollectionClass))]
	public interface MutableKeyValuePairCollection : IMutableKeyValuePairCollection
	{
	}

	[ComImport, Guid("4C3267C8-E824-4531-A526-D611281C10BC"), CoClass(typeof(ReferenceImageAcquisitionControlClass))]
	public interface ReferenceImageAcquisitionControl : IReferenceImageAcquisitionControl
	{
	}

	[ComImport, Guid("FC372E5A-EAC6-4460-9AE0-A64FF8ACD7F3"), CoClass(typeof(ReferenceImageGainAcquisitionCollectionClass))]
	public interface ReferenceImageGainAcquisitionCollection : IReferenceImageGainAcquisitionCollection
	{
	}

	[ComImport, Guid("B96D1BE1-29F7-417F-AF29-C58E6122EBA7"), CoClass(typeof(ScanAlignmentDataClass))]
	public interface ScanAlignmentData : IScanAlignmentData
	{
	}

	/// <summary>
	/// ScanAlignments also exposes OnScanAlignmentChanged, with the same handler type as
	/// ScanAlignmentsClass.
	/// </summary>
	[ComImport, Guid("B4F1E371-B9BE-4567-AB03-B620E38457A7"), CoClass(typeof(ScanAlignmentsClass))]
	public interface ScanAlignments : IScanAlignments, IScanAlignmentsEvents_Event
	{
	}

	[ComImport, Guid("78CD1089-ED08-49A5-B23F-D9AAD702DC53"), CoClass(typeof(SuperXDetectorServiceClass))]
	public interface SuperXDetectorService : ISuperXDetectorService, ISuperXDetectorServiceEvents_Event
	{
	}

	[ComImport, Guid("352220AC-941A-4F3E-B7FA-CA5FB45863B9"), CoClass(typeof(SuperXProtectorServiceClass))]
	public interface SuperXProtectorService : ISuperXProtectorService, ISuperXProtectorServiceEvents_Event
	{
	}

	[ComImport, Guid("6505FD76-C079-4B41-82E2-829E65D01814"), CoClass(typeof(SuperXSegmentServiceClass))]
	public interface SuperXSegmentService : ISuperXSegmentService, ISuperXSegmentServiceEvents_Event
	{
	}

	[ComImport, Guid("6376998B-9AA8-451F-BE0E-0BCD08CA32F2"), CoClass(typeof(SuperXShutterServiceClass))]
	public interface SuperXShutterService : ISuperXShutterService, ISuperXShutterServiceEvents_Event
	{
	}
}
