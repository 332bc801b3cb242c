/*
 * Declares the COM interop classes and enums that .NET code uses to drive an energy filter, its
 * shutter and its slit, along with the numeric codes shared with the COM side. Each class is
 * marked ComImport with a CLSID, so constructing one asks COM to create the object. Every extern
 * member is then routed by the runtime to the matching slot of the interface it belongs to, and
 * none of them has a managed body. The same operation often appears several times: once as a
 * public virtual member, and again as explicit implementations for older and newer interface
 * versions, each going through its own interface. Enum values cross the COM boundary as 32-bit
 * integers, so their order and explicit numbers must stay as they are.
 */
namespace IOM
{

	using System.Runtime.CompilerServices;

	using System.Runtime.InteropServices;

	using Rendario.Common.gen;

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("419D56FD-74B6-42F8-9E0C-431C166F7C02"), ComSourceInterfaces("IOM.IEnergyFilterEvents4\0IOM.IEnergyFilterEvents2\0IOM.IEnergyFilterEvents3\0\0")]
	public partial class EnergyFilter3Class : IEnergyFilter3, EnergyFilter3, IEnergyFilterEvents4_Event, IEnergyFilter2, IEnergyFilter4 // IEnergyFilterEvents2_Event and IEnergyFilterEvents3_Event left out: their events carry the names of IEnergyFilterEvents4_Event with other delegate types, which C# cannot declare twice on one class
	{
		/// <summary>
		/// A public virtual member implicitly implements the same-named member of any listed
		/// interface that declares it but has no explicit implementation below. IEnergyFilter2 and
		/// IEnergyFilter4 have their own explicit IsAvailable further down, so calls made through
		/// those two interfaces never reach this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsAvailable();
		/// <summary>
		/// The mode crosses as its 32-bit integer value, for example Spectroscopy as 1.
		/// ComAliasName only records the type-library name of the enum and does not change how the
		/// value is marshaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void StartSetMode([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
		/// <summary>
		/// Changing the mode is split into a start call and a separate wait call, both returning
		/// nothing. A failing HRESULT from either is turned into an exception by the runtime, so
		/// callers see errors as thrown exceptions rather than return codes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void WaitSetMode();
		/// <summary>
		/// The dispersion argument is passed as a COM interface pointer, so the callee receives the
		/// interface behind the managed reference rather than a copy of any data.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void StartSetDispersion([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void WaitSetDispersion();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void StartSetMagnification([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void WaitSetMagnification();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void WaitForHighTensionEnergyShiftSettled();
		/// <summary>
		/// From here to the IEnergyFilter4 block, members are explicit implementations of
		/// IEnergyFilter2 and are reachable only after casting the object to that interface. The
		/// name arrives as a BSTR, which the marshaler converts to a managed string.
		/// </summary>
		extern string IEnergyFilter2.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool IEnergyFilter2.IsAvailable();
		/// <summary>
		/// The COM side returns a SAFEARRAY of VT_I4 values, which the marshaler converts element
		/// by element into an EnergyFilterMode array. For example, a SAFEARRAY holding 0 and 1
		/// becomes Imaging followed by Spectroscopy.
		/// </summary>
		extern EnergyFilterMode[] IEnergyFilter2.SupportedModes
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
			get;
		}
		/// <summary>
		/// Interface-typed results like this one come back wrapped in a runtime callable wrapper
		/// over the COM object, not as managed data.
		/// </summary>
		extern IEnergyFilterDispersionCollection2 IEnergyFilter2.SupportedDispersions
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern IEnergyFilterApertureCollection2 IEnergyFilter2.SupportedApertures
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Aperture is the only IEnergyFilter2 member here with both an interface-typed getter and
		/// setter. The setter passes the given aperture object across as an interface pointer.
		/// </summary>
		extern IEnergyFilterAperture2 IEnergyFilter2.Aperture
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// In this interface version the slit is typed as IEnergyFilterSlit2. IEnergyFilter4.Slit
		/// below returns the same concept as a bare IUnknown instead.
		/// </summary>
		extern IEnergyFilterSlit2 IEnergyFilter2.Slit
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern bool IEnergyFilter2.SupportsIlluminateDetectorUniformly
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern bool IEnergyFilter2.IlluminateDetectorUniformly
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern bool IEnergyFilter2.SupportsPrismEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// The range is marshaled as an interface pointer, so its bounds are read from the COM
		/// object through RangeFloat rather than being copied into managed fields.
		/// </summary>
		extern RangeFloat IEnergyFilter2.PrismEnergyShiftRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// No managed-side check limits the value: whatever double is set is handed straight to the
		/// COM setter. PrismEnergyShiftRange is the only bound this interface exposes.
		/// </summary>
		extern double IEnergyFilter2.PrismEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern bool IEnergyFilter2.SupportsHighTensionEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern RangeFloat IEnergyFilter2.HighTensionEnergyShiftRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Like PrismEnergyShift, this double passes unchecked to COM. HighTensionEnergyShiftRange
		/// and HighTensionEnergyShiftIsAvailable are the related read-only queries.
		/// </summary>
		extern double IEnergyFilter2.HighTensionEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern IEnergyFilterDriftTubeSettingCollection2 IEnergyFilter2.DriftTubeSettings
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Both accessors are typed as EnergyFilterDriftTubeSetting2, while DriftTubeSettings above
		/// returns the collection type. An object taken from that collection must be usable as this
		/// type before it can be assigned.
		/// </summary>
		extern EnergyFilterDriftTubeSetting2 IEnergyFilter2.ActiveDriftTubeSetting
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Read-only here: this interface offers no setter, so the value can only change through
		/// the other shift properties or on the COM side.
		/// </summary>
		extern double IEnergyFilter2.TotalEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern EnergyFilterZeroLossPeakCalibration2 IEnergyFilter2.ZeroLossPeakCalibration
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern IEnergyFilterMagnificationCollection2 IEnergyFilter2.SupportedMagnifications
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern bool IEnergyFilter2.HighTensionEnergyShiftIsAvailable
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// This explicit copy and the public WaitForHighTensionEnergyShiftSettled above are
		/// separate entry points, each going through its own interface slot on the same COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter2.WaitForHighTensionEnergyShiftSettled();
		/// <summary>
		/// From here to the end of the class, members explicitly implement IEnergyFilter4 and need
		/// a cast to that interface. This version adds OpticsState, Mode, Dispersion and
		/// Magnification as readable properties.
		/// </summary>
		extern string IEnergyFilter4.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool IEnergyFilter4.IsAvailable();
		/// <summary>
		/// ComAliasName appears both on the property and on its getter's return value. Neither
		/// changes marshaling; the state still crosses as a 32-bit integer.
		/// </summary>
		[ComAliasName("IOM.FilterOpticsState")]
		extern FilterOpticsState IEnergyFilter4.OpticsState
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: ComAliasName("IOM.FilterOpticsState")]
			get;
		}
		extern EnergyFilterMode[] IEnergyFilter4.SupportedModes
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
			get;
		}
		extern IEnergyFilterDispersionCollection2 IEnergyFilter4.SupportedDispersions
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern IEnergyFilterApertureCollection2 IEnergyFilter4.SupportedApertures
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Mode has only a getter. To change it, call StartSetMode and then WaitSetMode on this
		/// same interface.
		/// </summary>
		[ComAliasName("IOM.EnergyFilterMode")]
		extern EnergyFilterMode IEnergyFilter4.Mode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: ComAliasName("IOM.EnergyFilterMode")]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.StartSetMode([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.WaitSetMode();
		extern IEnergyFilterAperture2 IEnergyFilter4.Aperture
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Returned as IUnknown, so callers must cast the result to a slit interface such as
		/// IEnergyFilterSlit3. That cast makes the runtime call QueryInterface, and it throws
		/// InvalidCastException if the object does not support the interface.
		/// </summary>
		extern object IEnergyFilter4.Slit
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
		/// <summary>
		/// Reads the current dispersion. Changing it still goes through the separate
		/// StartSetDispersion and WaitSetDispersion pair below.
		/// </summary>
		extern IEnergyFilterDispersion2 IEnergyFilter4.Dispersion
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.StartSetDispersion([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.WaitSetDispersion();
		extern bool IEnergyFilter4.SupportsIlluminateDetectorUniformly
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern bool IEnergyFilter4.IlluminateDetectorUniformly
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern bool IEnergyFilter4.SupportsPrismEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern RangeFloat IEnergyFilter4.PrismEnergyShiftRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern double IEnergyFilter4.PrismEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern bool IEnergyFilter4.SupportsHighTensionEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern RangeFloat IEnergyFilter4.HighTensionEnergyShiftRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern double IEnergyFilter4.HighTensionEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern IEnergyFilterDriftTubeSettingCollection2 IEnergyFilter4.DriftTubeSettings
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern EnergyFilterDriftTubeSetting2 IEnergyFilter4.ActiveDriftTubeSetting
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		extern double IEnergyFilter4.TotalEnergyShift
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern EnergyFilterZeroLossPeakCalibration2 IEnergyFilter4.ZeroLossPeakCalibration
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern IEnergyFilterMagnificationCollection2 IEnergyFilter4.SupportedMagnifications
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Magnification is read here and changed through StartSetMagnification followed by
		/// WaitSetMagnification, matching the mode and dispersion pattern.
		/// </summary>
		extern IEnergyFilterMagnification2 IEnergyFilter4.Magnification
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.StartSetMagnification([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.WaitSetMagnification();
		extern bool IEnergyFilter4.HighTensionEnergyShiftIsAvailable
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilter4.WaitForHighTensionEnergyShiftSettled();
	}

	/// <summary>
	/// The values are the integers exchanged with COM, including those read from SupportedModes.
	/// Reordering or renumbering these members would change which mode each integer selects.
	/// </summary>
	public enum EnergyFilterMode
	{
		/// <summary>
		/// Implicitly 0, which is also default(EnergyFilterMode), so an unset field of this type
		/// reads as Imaging.
		/// </summary>
		EnergyFilterMode_Imaging,
		EnergyFilterMode_Spectroscopy,
		/// <summary>
		/// The explicit 2 follows on from the implicit 0 and 1, so the four values run contiguously
		/// from 0 to 3.
		/// </summary>
		EfmEnergyFilter = 2,
		EfmZhanWithGIF = 3
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("E6E986B9-A3C7-472D-BD75-C4FCC03DAC21"), ComSourceInterfaces("IOM._IEnergyFilterEvents\0\0")]
	public partial class EnergyFilterClass : IEnergyFilter, EnergyFilter, _IEnergyFilterEvents_Event
	{
		/// <summary>
		/// DispId fixes the dispatch identifier used when this member is called late-bound through
		/// IDispatch. It must equal the identifier the COM object assigns, or a late-bound call
		/// reaches a different member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
		public virtual extern bool IsAvailable();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)]
		public virtual extern void WaitForHighTensionEnergyShiftSettled();
	}

	/// <summary>
	/// Shutter states as exchanged with COM: Unknown is 0, Open is 1 and Closed is 2.
	/// </summary>
	public enum EnergyFilterShutterState
	{
		/// <summary>
		/// Because Unknown is 0, default(EnergyFilterShutterState) reads as Unknown rather than as
		/// either real position.
		/// </summary>
		EnergyFilterShutterState_Unknown,
		EnergyFilterShutterState_Open,
		EnergyFilterShutterState_Closed
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("D4F0E09C-4CFF-4B32-8B8D-D10305E4088F"), ComSourceInterfaces("IOM.IEnergyFilterShutteringEvents\0\0")]
	public partial class EnergyFilterShutteringClass : IEnergyFilterShuttering, EnergyFilterShuttering, IEnergyFilterShutteringEvents_Event
	{
		/// <summary>
		/// Open and Close take no arguments and return nothing; the outcome is reported only
		/// through an exception on a failing HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Open();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Close();
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("7D50F14E-FF20-47C8-83EE-BF2FB8ADC331"), ComSourceInterfaces("IOM.IEnergyFilterSlitEvents3\0IOM.IEnergyFilterSlitEvents2\0\0")]
	public partial class EnergyFilterSlit2Class : IEnergyFilterSlit4, EnergyFilterSlit2, IEnergyFilterSlitEvents3_Event, IEnergyFilterSlit2, IEnergyFilterSlit3 // IEnergyFilterSlitEvents2_Event left out: its events carry the names of IEnergyFilterSlitEvents3_Event with other delegate types
	{
        /// <summary>
        /// A public property implicitly implements WidthRange for any listed interface that
        /// declares it without an explicit implementation. IEnergyFilterSlit2 and
        /// IEnergyFilterSlit3 have their own explicit WidthRange below.
        /// </summary>
        public virtual extern Rendario.Common.gen.RangeFloat WidthRange { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsAvailable();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsInserted();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Insert();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Retract();
		/// <summary>
		/// Here width and center are reached through get and set methods, whereas
		/// IEnergyFilterSlit3 exposes them as the Width and Center properties. These are separate
		/// COM slots on the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern double GetWidth();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetWidth([In] double Width);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern double GetCenter();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetCenter([In] double Center);
		/// <summary>
		/// Explicit IEnergyFilterSlit2 members, used only after casting to that interface. They
		/// cover insertion state and the two ranges, but not width or center values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool IEnergyFilterSlit2.IsInserted();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilterSlit2.Insert();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilterSlit2.Retract();
		extern RangeFloat IEnergyFilterSlit2.WidthRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// CenterRange bounds the values passed to SetCenter or to the IEnergyFilterSlit3 Center
		/// setter. No managed code here enforces that bound.
		/// </summary>
		extern RangeFloat IEnergyFilterSlit2.CenterRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Explicit IEnergyFilterSlit3 members repeat the insert and retract operations and add
		/// Width and Center as properties, each through that interface's own slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool IEnergyFilterSlit3.IsInserted();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilterSlit3.Insert();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IEnergyFilterSlit3.Retract();
		extern RangeFloat IEnergyFilterSlit3.WidthRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern double IEnergyFilterSlit3.Width
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern RangeFloat IEnergyFilterSlit3.CenterRange
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern double IEnergyFilterSlit3.Center
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool IEnergyFilterSlit3.IsAvailable();
	}

	/// <summary>
	/// Its single member is implicitly 0.
	/// </summary>
	public enum EnergyFilterDriftTubeSettingEventIds
	{
		dispid_IEnergyFilterDriftTubeSettingEvents_ValueChanged
	}

	/// <summary>
	/// Values are assigned by position from 0 to 13, so inserting or moving a member shifts the
	/// number of every member after it.
	/// </summary>
	public enum EnergyFilterEventIds
	{
		dispid_IEnergyFilterEvents_IsAvailableChanged,
		/// <summary>
		/// Second member, so its value is 1.
		/// </summary>
		dispid_IEnergyFilterEvents_ModeChanged,
		dispid_IEnergyFilterEvents_ApertureChanged,
		dispid_IEnergyFilterEvents_DispersionChanged,
		dispid_IEnergyFilterEvents_ActiveDriftTubeSettingChanged,
		dispid_IEnergyFilterEvents_SupportedDispersionsChanged,
		dispid_IEnergyFilterEvents_IlluminateDetectorUniformlyChanged,
		dispid_IEnergyFilterEvents_SupportsIlluminateDetectorUniformlyChanged,
		dispid_IEnergyFilterEvents_PrismEnergyShiftChanged,
		dispid_IEnergyFilterEvents_HighTensionEnergyShiftChanged,
		dispid_IEnergyFilterEvents_SupportedMagnificationsChanged,
		dispid_IEnergyFilterEvents_MagnificationChanged,
		dispid_IEnergyFilterEvents_HighTensionEnergyShiftIsAvailableChanged,
		/// <summary>
		/// Last member, so its value is 13.
		/// </summary>
		dispid_IEnergyFilterEvents_HighTensionEnergyShiftSettled
	}
}
