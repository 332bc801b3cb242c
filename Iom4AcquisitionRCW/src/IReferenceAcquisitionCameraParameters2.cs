/*
 * Camera settings for a reference acquisition. It pairs read-only values (input range, defaults,
 * supported exposure time range and the averaging maximum) with settable ones (intensity
 * measurement, exposure time and averaging count). Members bind by vtable slot, so their order
 * must match the native interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("E1FE3C64-AE4A-4B35-A5B9-07206539817D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IReferenceAcquisitionCameraParameters2
	{
		[DispId(1610678272)]
		ReferenceAcquisitionCameraInputRange InputRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610678273)]
		ReferenceAcquisitionCameraDefaults Defaults
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610678274)]
		bool IntensityMeasurement
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// RangeDouble comes back by value as a structure, so changing the returned copy does not
		/// change the device.
		/// </summary>
		[DispId(1610678276)]
		RangeDouble SupportedExposureTimeRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The double is passed in only on set, and a failing HRESULT from the native setter is
		/// raised as a managed exception.
		/// </summary>
		[DispId(1610678277)]
		double ExposureTime
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only integer, exposed next to the settable NumberOfAcquisitionsToAverage.
		/// </summary>
		[DispId(1610678279)]
		int MaximumNumberOfAcquisitionsToAverage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Settable integer count, passed in only; a failing HRESULT from the setter is raised as a
		/// managed exception.
		/// </summary>
		[DispId(1610678280)]
		int NumberOfAcquisitionsToAverage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}
	}
}
