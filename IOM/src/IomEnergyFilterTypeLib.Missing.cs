/*
 * Declares the COM interop surface of the energy filter type library: IUnknown-based interfaces
 * for four versions of the filter, version 3 of the slit, drift tube settings, zero loss peak
 * calibration and version 2 collections, plus extern properties on EnergyFilterClass whose bodies
 * the runtime supplies. Interfaces such as EnergyFilterDriftTubeSetting join a property interface
 * with an _Event interface, so one reference gives both the values and their change events. Two
 * outgoing interfaces with GUIDs and their delegates define what a sink receives, and
 * IEFOperationalStatusEvents_SinkHelper turns each incoming status call into a delegate call.
 * Marshaling attributes fix how strings, arrays, enums and object references cross into COM.
 */
namespace IOM
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Rendario.Common.gen;

	/// <summary>
	/// The first energy filter interface, with the members its callers use: name, modes,
	/// apertures, slit, drift tube settings, zero loss peak calibration and the prism and high
	/// tension energy shifts.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilter
	{
		/// <summary>
		/// IsAvailable is a method, not a property, in every filter version declared here, and
		/// callers invoke it as IsAvailable().
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
		bool IsAvailable();

		/// <summary>
		/// Here the wait call comes second, right after IsAvailable, while IEnergyFilter2 puts it
		/// last; an IUnknown-based interface is called by slot in declaration order, so the member
		/// order of each interface is part of its binary contract.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)]
		void WaitForHighTensionEnergyShiftSettled();

		/// <summary>
		/// The name comes back as a COM BSTR and is converted to a managed string.
		/// </summary>
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Marshaled as a SAFEARRAY of VT_I4, so each mode crosses as a 32-bit integer element; a
		/// filter reporting three modes yields a managed array of length 3.
		/// </summary>
		EnergyFilterMode[] SupportedModes { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] get; }

		/// <summary>
		/// Read-write in this version; IEnergyFilter4 keeps only the getter and changes the mode
		/// through StartSetMode and WaitSetMode.
		/// </summary>
		EnergyFilterMode Mode { get; [param: In] set; }

		IEnergyFilterApertureCollection SupportedApertures { [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// The setter takes an IEnergyFilterAperture marshaled as an interface pointer; [In] marks
		/// it as passed into the call only.
		/// </summary>
		IEnergyFilterAperture Aperture { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		IEnergyFilterSlit Slit { [return: MarshalAs(UnmanagedType.Interface)] get; }

		IEnergyFilterDriftTubeSettingCollection DriftTubeSettings { [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// The getter returns EnergyFilterDriftTubeSetting, so the result also carries
		/// ValueChanged; the setter accepts the same type.
		/// </summary>
		EnergyFilterDriftTubeSetting ActiveDriftTubeSetting { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		EnergyFilterZeroLossPeakCalibration ZeroLossPeakCalibration { [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// The shift is a plain double, while its range comes separately as a RangeFloat object
		/// returned through an interface pointer.
		/// </summary>
		double PrismEnergyShift { get; [param: In] set; }

		RangeFloat PrismEnergyShiftRange { [return: MarshalAs(UnmanagedType.Interface)] get; }

		double HighTensionEnergyShift { get; [param: In] set; }

		RangeFloat HighTensionEnergyShiftRange { [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	public partial class EnergyFilterClass
	{
		/// <summary>
		/// The properties in this part of the class match IEnergyFilter one for one in name, type
		/// and marshaling; being extern with InternalCall they have no managed body, and virtual
		/// lets a derived class override them.
		/// </summary>
		public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Same SAFEARRAY of VT_I4 marshaling as the interface member, so the class and
		/// IEnergyFilter hand back the modes in the same form.
		/// </summary>
		public virtual extern EnergyFilterMode[] SupportedModes { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] get; }

		/// <summary>
		/// MethodImpl applies per accessor, so a read-write property repeats InternalCall on both
		/// get and set.
		/// </summary>
		public virtual extern EnergyFilterMode Mode { [MethodImpl(MethodImplOptions.InternalCall)] get;  [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		public virtual extern IEnergyFilterApertureCollection SupportedApertures { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		public virtual extern IEnergyFilterAperture Aperture { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;  [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }

		public virtual extern IEnergyFilterSlit Slit { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		public virtual extern IEnergyFilterDriftTubeSettingCollection DriftTubeSettings { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		public virtual extern EnergyFilterDriftTubeSetting ActiveDriftTubeSetting { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;  [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }

		public virtual extern EnergyFilterZeroLossPeakCalibration ZeroLossPeakCalibration { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		public virtual extern double PrismEnergyShift { [MethodImpl(MethodImplOptions.InternalCall)] get;  [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		public virtual extern RangeFloat PrismEnergyShiftRange { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		public virtual extern double HighTensionEnergyShift { [MethodImpl(MethodImplOptions.InternalCall)] get;  [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		public virtual extern RangeFloat HighTensionEnergyShiftRange { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// The versions 2 to 4 of the energy filter and version 3 of its slit, with the members their
	/// classes implement.
	/// </summary>

	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilter2
	{
		/// <summary>
		/// Name comes first and IsAvailable second, the reverse of IEnergyFilter, so the two
		/// interfaces have different slot layouts.
		/// </summary>
		string Name
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsAvailable();

		EnergyFilterMode[] SupportedModes
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
		get;
		}

		/// <summary>
		/// New in version 2: dispersions, together with the version 2 collection types for
		/// apertures, drift tube settings and magnifications.
		/// </summary>
		IEnergyFilterDispersionCollection2 SupportedDispersions
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		IEnergyFilterApertureCollection2 SupportedApertures
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		/// <summary>
		/// The aperture is read and written as IEnergyFilterAperture2, the item type of
		/// IEnergyFilterApertureCollection2.
		/// </summary>
		IEnergyFilterAperture2 Aperture
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In, MarshalAs(UnmanagedType.Interface)]
		set;
		}

		IEnergyFilterSlit2 Slit
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		/// <summary>
		/// A read-only flag paired with the read-write IlluminateDetectorUniformly that follows it.
		/// </summary>
		bool SupportsIlluminateDetectorUniformly
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		bool IlluminateDetectorUniformly
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		/// <summary>
		/// SupportsPrismEnergyShift and SupportsHighTensionEnergyShift are read-only flags that
		/// IEnergyFilter lacks.
		/// </summary>
		bool SupportsPrismEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		RangeFloat PrismEnergyShiftRange
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		double PrismEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		bool SupportsHighTensionEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		RangeFloat HighTensionEnergyShiftRange
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		double HighTensionEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		IEnergyFilterDriftTubeSettingCollection2 DriftTubeSettings
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		EnergyFilterDriftTubeSetting2 ActiveDriftTubeSetting
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In, MarshalAs(UnmanagedType.Interface)]
		set;
		}

		/// <summary>
		/// TotalEnergyShift is read-only and, unlike the prism and high tension shifts, has no
		/// range property of its own.
		/// </summary>
		double TotalEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		EnergyFilterZeroLossPeakCalibration2 ZeroLossPeakCalibration
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		IEnergyFilterMagnificationCollection2 SupportedMagnifications
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		/// <summary>
		/// A read-only property, while IEnergyFilter2 keeps IsAvailable itself as a method.
		/// </summary>
		bool HighTensionEnergyShiftIsAvailable
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		/// <summary>
		/// Last slot of IEnergyFilter2: a member added after it keeps the earlier slots unchanged,
		/// while one inserted before it shifts them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitForHighTensionEnergyShiftSettled();

	}

	/// <summary>
	/// IEnergyFilter3 holds only methods: Start and Wait pairs for mode, dispersion and
	/// magnification, plus IsAvailable and the settle wait, and no property for reading current
	/// values.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilter3
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsAvailable();

		/// <summary>
		/// ComAliasName records the type library's alias for the parameter type and does not change
		/// how the enum is marshaled; each Start call has a parameterless Wait partner declared
		/// right after it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartSetMode([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitSetMode();

		/// <summary>
		/// The dispersion goes in as an IEnergyFilterDispersion2 interface pointer, the type
		/// IEnergyFilterDispersionCollection2 lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartSetDispersion([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitSetDispersion();

		/// <summary>
		/// The magnification goes in as IEnergyFilterMagnification2, the item type of
		/// IEnergyFilterMagnificationCollection2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartSetMagnification([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitSetMagnification();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitForHighTensionEnergyShiftSettled();

	}

	/// <summary>
	/// IEnergyFilter4 combines the version 2 properties with the version 3 Start and Wait methods
	/// and adds OpticsState, Dispersion and Magnification getters.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilter4
	{
		string Name
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsAvailable();

		/// <summary>
		/// The alias name is given both on the property and on its getter's return value; both name
		/// IOM.FilterOpticsState.
		/// </summary>
		[ComAliasName("IOM.FilterOpticsState")]
		FilterOpticsState OpticsState
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: ComAliasName("IOM.FilterOpticsState")]
		get;
		}

		EnergyFilterMode[] SupportedModes
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
		get;
		}

		IEnergyFilterDispersionCollection2 SupportedDispersions
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		IEnergyFilterApertureCollection2 SupportedApertures
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		/// <summary>
		/// Mode is read-only here; changing it goes through StartSetMode and then WaitSetMode.
		/// </summary>
		[ComAliasName("IOM.EnergyFilterMode")]
		EnergyFilterMode Mode
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: ComAliasName("IOM.EnergyFilterMode")]
		get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartSetMode([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitSetMode();

		IEnergyFilterAperture2 Aperture
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In, MarshalAs(UnmanagedType.Interface)]
		set;
		}

		/// <summary>
		/// Slit is typed as object and marshaled as a plain IUnknown pointer, unlike IEnergyFilter2
		/// which returns IEnergyFilterSlit2; callers cast it to the slit interface they need, such
		/// as IEnergyFilterSlit3, and on a COM object that cast runs QueryInterface.
		/// </summary>
		object Slit
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		get;
		}

		/// <summary>
		/// Read-only; the dispersion is changed through StartSetDispersion and WaitSetDispersion
		/// below.
		/// </summary>
		IEnergyFilterDispersion2 Dispersion
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartSetDispersion([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitSetDispersion();

		bool SupportsIlluminateDetectorUniformly
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		bool IlluminateDetectorUniformly
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		bool SupportsPrismEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		RangeFloat PrismEnergyShiftRange
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		double PrismEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		bool SupportsHighTensionEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		RangeFloat HighTensionEnergyShiftRange
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		double HighTensionEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		IEnergyFilterDriftTubeSettingCollection2 DriftTubeSettings
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		EnergyFilterDriftTubeSetting2 ActiveDriftTubeSetting
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In, MarshalAs(UnmanagedType.Interface)]
		set;
		}

		double TotalEnergyShift
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		EnergyFilterZeroLossPeakCalibration2 ZeroLossPeakCalibration
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		IEnergyFilterMagnificationCollection2 SupportedMagnifications
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		/// <summary>
		/// Read-only, like Dispersion; set through StartSetMagnification and WaitSetMagnification.
		/// </summary>
		IEnergyFilterMagnification2 Magnification
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartSetMagnification([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitSetMagnification();

		bool HighTensionEnergyShiftIsAvailable
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WaitForHighTensionEnergyShiftSettled();

	}

	/// <summary>
	/// Insertion is handled by the Insert, Retract and IsInserted methods rather than a property,
	/// while width and center each have a read-write value and a RangeFloat range.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterSlit3
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsInserted();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Insert();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Retract();

		RangeFloat WidthRange
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		double Width
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		RangeFloat CenterRange
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		}

		double Center
		{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[param: In]
		set;
		}

		/// <summary>
		/// IsAvailable comes last here, after Center, so its slot follows all the width and center
		/// members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsAvailable();

	}


	/// <summary>
	/// One drift tube setting: its name, the range of its value and the value.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterDriftTubeSetting
	{
		/// <summary>
		/// Name and Range are read-only; only Value has a setter.
		/// </summary>
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

		RangeFloat Range { [return: MarshalAs(UnmanagedType.Interface)] get; }

		double Value { get; [param: In] set; }
	}

	/// <summary>
	/// Combines the property interface with _IEnergyFilterDriftTubeSettingEvents_Event, so one
	/// reference both reads Value and subscribes to ValueChanged; IEnergyFilter returns this type
	/// for ActiveDriftTubeSetting.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface EnergyFilterDriftTubeSetting : IEnergyFilterDriftTubeSetting, _IEnergyFilterDriftTubeSettingEvents_Event
	{
	}

	/// <summary>
	/// Version 2 of a drift tube setting, with the same members.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterDriftTubeSetting2
	{
		/// <summary>
		/// The same three members as version 1 under a separate interface type, so the two are not
		/// interchangeable in C# even though their shapes match.
		/// </summary>
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

		RangeFloat Range { [return: MarshalAs(UnmanagedType.Interface)] get; }

		double Value { get; [param: In] set; }
	}

	/// <summary>
	/// Pairs the version 2 properties with IEnergyFilterDriftTubeSettingEvents2_Event; it is the
	/// type IEnergyFilter2 and IEnergyFilter4 use for ActiveDriftTubeSetting, the version 2
	/// collection yields by index, and the IDriftTubeEvents callback receives.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface EnergyFilterDriftTubeSetting2 : IEnergyFilterDriftTubeSetting2, IEnergyFilterDriftTubeSettingEvents2_Event
	{
	}

	/// <summary>
	/// The zero loss peak calibration value of the energy filter.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterZeroLossPeakCalibration
	{
		/// <summary>
		/// Value is the only member and can be read and set.
		/// </summary>
		double Value { get; [param: In] set; }
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface EnergyFilterZeroLossPeakCalibration : IEnergyFilterZeroLossPeakCalibration, _IEnergyFilterZeroLossPeakCalibrationEvents_Event
	{
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterZeroLossPeakCalibration2
	{
		double Value { get; [param: In] set; }
	}

	/// <summary>
	/// Returned by ZeroLossPeakCalibration on IEnergyFilter2 and IEnergyFilter4, so callers get
	/// both Value and its ValueChanged event.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface EnergyFilterZeroLossPeakCalibration2 : IEnergyFilterZeroLossPeakCalibration2, IEnergyFilterZeroLossPeakCalibrationEvents2_Event
	{
	}

	/// <summary>
	/// The magnifications of version 2 of the energy filter, as the first collection has them.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterMagnificationCollection2 : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard dispatch ID for an enumerator, the custom marshaler converts
		/// between the COM IEnumVARIANT and a managed IEnumerator, and new redeclares the
		/// IEnumerable member so these attributes can sit on it.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 marks the indexer as the default member for dispatch callers.
		/// </summary>
		[DispId(0)]
		IEnergyFilterMagnification2 this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Count pairs with the indexer for loops; the same DispIds 0 and 1 recur in the other two
		/// version 2 collections.
		/// </summary>
		[DispId(1)]
		int Count { get; }
	}

	/// <summary>
	/// The drift tube settings of version 2 of the energy filter.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterDriftTubeSettingCollection2 : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Items come back as EnergyFilterDriftTubeSetting2, so each carries the ValueChanged event
		/// as well as Value.
		/// </summary>
		[DispId(0)]
		EnergyFilterDriftTubeSetting2 this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1)]
		int Count { get; }
	}

	/// <summary>
	/// The apertures of version 2 of the energy filter.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnergyFilterApertureCollection2 : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Items are IEnergyFilterAperture2, the type the Aperture setter of IEnergyFilter2 and
		/// IEnergyFilter4 accepts.
		/// </summary>
		[DispId(0)]
		IEnergyFilterAperture2 this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1)]
		int Count { get; }
	}

	/// <summary>
	/// The optics state the fourth filter interface reports; the same values as the MIDL enum
	/// __MIDL___MIDL_itf_IomEnergyFilterTypeLib_0001_0127_0001.
	/// </summary>
	public enum FilterOpticsState
	{
		/// <summary>
		/// These values cross COM as integers, so the numbers must stay as they are; a reported 1
		/// reads as Normalizing, and any other number has no name here.
		/// </summary>
		FilterOpticsState_Idle = 0,
		FilterOpticsState_Normalizing = 1,
	}

	/// <summary>
	/// Outgoing interface of the drift tube; the IID is the one its provider looks up.
	/// </summary>
	[ComImport, Guid("C14D7475-D5F0-4160-89CB-97D06740DA82"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDriftTubeEvents
	{
		/// <summary>
		/// ComImport with the GUID makes this an imported interface whose single method receives
		/// the changed setting as an EnergyFilterDriftTubeSetting2 pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ActiveDriftTubeSettingChanged([In, MarshalAs(UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 setting);
	}

	/// <summary>
	/// ComVisible(false) keeps the delegate out of COM; its signature copies the interface method,
	/// so a sink can forward the argument unchanged.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDriftTubeEvents_ActiveDriftTubeSettingChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 setting);

	/// <summary>
	/// Outgoing interface of the energy filter's operational status; the IID is the one its
	/// provider looks up.
	/// </summary>
	[ComImport, Guid("A7D96F1B-1E40-4973-BD9B-8AC8F02102CE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEFOperationalStatusEvents
	{
		/// <summary>
		/// The status is passed in with [In] only, and the method returns nothing to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OperationalStatusChanged([In] EFOperationalStatusInfo status);
	}

	/// <summary>
	/// The delegate type the sink helper stores in m_OperationalStatusChangedDelegate and invokes
	/// for each status.
	/// </summary>
	[ComVisible(false)]
	public delegate void IEFOperationalStatusEvents_OperationalStatusChangedEventHandler([In] EFOperationalStatusInfo status);

	/// <summary>
	/// One sink per added handler; the provider sets the delegate after Advise, so a status
	/// arriving in between is dropped.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEFOperationalStatusEvents_SinkHelper : IEFOperationalStatusEvents
	{
		/// <summary>
		/// Public so the creating code can assign it after construction; while it is null, incoming
		/// statuses go nowhere.
		/// </summary>
		public IEFOperationalStatusEvents_OperationalStatusChangedEventHandler m_OperationalStatusChangedDelegate;

		/// <summary>
		/// Starts at 0 and is public so the owning code can store and later read a value; the sink
		/// itself never reads it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Runs on each incoming status notification and hands status to the stored delegate
		/// unchanged.
		/// </summary>
		public void OperationalStatusChanged(EFOperationalStatusInfo status)
		{
			// Without this check, a call arriving while no delegate is stored would throw
			// NullReferenceException.
			if (m_OperationalStatusChangedDelegate != null)
			{
				m_OperationalStatusChangedDelegate(status);
			}
		}

		/// <summary>
		/// internal, so only code in this assembly can create a sink.
		/// </summary>
		internal IEFOperationalStatusEvents_SinkHelper()
		{
			// Both fields would start at these default values anyway; the assignments make the
			// empty starting state explicit.
			m_dwCookie = 0;
			m_OperationalStatusChangedDelegate = null;
		}
	}
}
