/*
 * Element-line settings for an EDX reference acquisition. The supported lines are read as one
 * array and the chosen lines are written with SetElementLines. These sit next to a settable
 * preconditions-measurement flag and a read-only preconditions value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("77E95390-B893-445A-9E59-9DE62CD90DBC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IReferenceAcquisitionEDXParameters
	{
		[DispId(1610678272)]
		ElementLine[] SupportedElementLines
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)]
			get;
		}

		/// <summary>
		/// Passes the whole ElementLine array as one SAFEARRAY of VT_RECORD, so ElementLine's
		/// managed layout must match the native record.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetElementLines([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] ElementLine[] elementLines);

		/// <summary>
		/// Boolean flag passed in only on set; a failing HRESULT from the setter is raised as a
		/// managed exception.
		/// </summary>
		[DispId(1610678274)]
		bool PreconditionsMeasurement
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610678276)]
		ReferenceAcquisitionEDXPreconditions ReferenceAcquisitionPreconditions
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
}
