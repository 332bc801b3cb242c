/*
 * Declares the classes through which .NET code drives the gun's COM components. Each class is
 * marked ComImport with its own Guid, so constructing it with new activates the COM class
 * registered under that Guid. The runtime forwards each extern InternalCall method to the matching
 * member of the COM object. Each class names one event interface through ComSourceInterfaces and
 * lists an _Event interface among the interfaces it implements. Most classes pair a Start or Set
 * call with a WaitFor call, and the HRESULT of a failed call reaches the caller as an exception
 * whose code can be matched against enIomGunErrorCodes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomGunRCW
{
	[ComImport]
	[Guid("50F459E7-9DE7-4FAD-9E98-BFE1AE5D7D31")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomGunRCW.IThermionicSourceEvents\0\0")]
	public partial class ThermionicSourceClass : IThermionicSource, ThermionicSource, IThermionicSourceEvents_Event, ISourceAlignments
	{
		/// <summary>
		/// These explicit implementations answer only through an ISourceAlignments or ISource
		/// reference; the Monochromator getter returns object, so callers cast it before use.
		/// </summary>
		extern enHighVoltageState ISourceAlignments.HighVoltageState { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		extern object ISource.Monochromator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Takes val by value only; GetHighVoltageRange below reports pMin and pMax through out
		/// parameters, which a caller can read before choosing val.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetHighVoltageAsync([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetHighVoltageOn();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetHighVoltageOff();

		/// <summary>
		/// This public MeasureHighVoltage and the explicit ISourceAlignments.MeasureHighVoltage
		/// below are separate slots: a call on a ThermionicSourceClass reference reaches this one,
		/// and a call through an ISourceAlignments reference reaches the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double MeasureHighVoltage();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetHighVoltageRange(out double pMin, out double pMax);

		/// <summary>
		/// The start and the wait are two separate COM calls, so code that needs the standby state
		/// issues StartGoingToFilamentStandby first and WaitForFilamentStandby after it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartGoingToFilamentStandby();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForFilamentStandby();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double ISourceAlignments.MeasureHighVoltage();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetConditioning([In] bool val);
	}

	[ComImport]
	[Guid("97B80AF9-1B48-4E60-A753-ECA426E8B6D7")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomGunRCW.IFieldEmissionGunExtractionEvents\0\0")]
	public partial class coFieldEmissionGunExtractionClass : IFieldEmissionGunExtraction, coFieldEmissionGunExtraction, IFieldEmissionGunExtractionEvents_Event
	{
		/// <summary>
		/// Shares its member names and signatures with coFieldEmissionGunExtraction2Class, but the
		/// two classes carry different Guids and event interfaces, so an instance of one is not
		/// accepted where the other type is expected.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTargetVoltage([In] double value);


		/// <summary>
		/// This wait returns a double, unlike the waits in the flashing and gun-state classes,
		/// which return void.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double WaitForVoltageSettled();
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2BFFC925-823C-4D15-802E-2580226C53C9")]
	[ComImport]
	[ComSourceInterfaces("IomGunRCW.IFieldEmissionGunExtractionEvents2\0\0")]
	public partial class coFieldEmissionGunExtraction2Class : IFieldEmissionGunExtraction2, coFieldEmissionGunExtraction2, IFieldEmissionGunExtractionEvents2_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTargetVoltage([In] double value);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double WaitForVoltageSettled();
	}

	[Guid("EE975331-F185-4E7D-89D3-DD38819D542E")]
	[ComImport]
	[ComSourceInterfaces("IomGunRCW.IFieldEmissionGunFlashingEvents2\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class coFieldEmissionGunFlashing2Class : IFieldEmissionGunFlashing2, coFieldEmissionGunFlashing2, IFieldEmissionGunFlashingEvents2_Event
	{
		/// <summary>
		/// The same three members appear on coFieldEmissionGunFlashingClass, which has its own Guid
		/// and event interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartHighTemperatureFlashing();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartLowTemperatureFlashing();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForFlashingCompleted();
	}

	[Guid("55FD97B1-8D76-4D76-A567-5ED984435E51")]
	[ComSourceInterfaces("IomGunRCW.IFieldEmissionGunFlashingEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public partial class coFieldEmissionGunFlashingClass : IFieldEmissionGunFlashing, coFieldEmissionGunFlashing, IFieldEmissionGunFlashingEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartHighTemperatureFlashing();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartLowTemperatureFlashing();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForFlashingCompleted();
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7BF8CCB7-8613-43EF-B3C6-ABE7D07BD87E")]
	[ComSourceInterfaces("IomGunRCW.IFieldEmissionGunFocusIndexEvents\0\0")]
	[ComImport]
	public partial class coFieldEmissionGunFocusIndexClass : IFieldEmissionGunFocusIndex, coFieldEmissionGunFocusIndex, IFieldEmissionGunFocusIndexEvents_Event
	{
		/// <summary>
		/// FegFocusIndex is passed [In] only, so this call does not write the focus index back to
		/// the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartFocusing([In] FegFocusIndex value);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForFocused();
	}

	[Guid("DF62281C-4667-4648-ACF1-7FF285B3B361")]
	[ComSourceInterfaces("IomGunRCW.IFieldEmissionGunStateEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public partial class coFieldEmissionGunStateClass : IFieldEmissionGunState, coFieldEmissionGunState, IFieldEmissionGunStateEvents_Event
	{
		/// <summary>
		/// Powering on and powering off each have a start call and a wait call; the two ramp starts
		/// are followed only by WaitForOperate in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartPoweringOn();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForPoweredOn();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartPoweringOff();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForPoweredOff();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartRampingUp();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartRampingDown();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForOperate();
	}

	[ComImport]
	[Guid("56F84B87-42D2-42D2-B15C-B43862837F44")]
	[ComSourceInterfaces("IomGunRCW.IHighTension2Events\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class coHighTension2Class : IHighTension2, coHighTension2, IHighTension2Events_Event
	{
		/// <summary>
		/// Has the same set-then-wait shape as the extraction classes, with switching off and
		/// switching on added as separate start-and-wait pairs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTargetVoltage([In] double val);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double WaitForVoltageSettled();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartSwitchingOff();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForOff();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartSwitchingOn();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForOn();
	}

	[ComImport]
	[ComSourceInterfaces("IomGunRCW.IHighVoltageOffsetEvents\0\0")]
	[Guid("AAD96889-72EC-4A9F-BF65-E71DCD7A35C0")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class coHighVoltageOffsetClass : IHighVoltageOffset, coHighVoltageOffset, IHighVoltageOffsetEvents_Event
	{
		/// <summary>
		/// Returns the offset setpoint as a double, the counterpart of the value passed to
		/// SetHighVoltageOffsetAsync below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetHighVoltageOffsetSetpoint();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetHighVoltageOffsetAsync([In] double highVoltageOffsetValue);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForHighVoltageOffsetSettled();
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("9D88A3C0-AC51-4C9A-8DAD-256D7A8A1F96")]
	[ComSourceInterfaces("IomGunRCW.ISourceStateControlEvents\0\0")]
	[ComImport]
	public partial class coSourceStateControlEventsClass : ISourceStateControl, coSourceStateControlEvents, ISourceStateControlEvents_Event
	{
		/// <summary>
		/// The class name ends in Events, yet it implements ISourceStateControl and names
		/// ISourceStateControlEvents as its event interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartEmitting();


		/// <summary>
		/// secondsTimeout is a whole number of seconds; the waits in the other classes take no
		/// timeout argument, and enIomGunErrorCodes declares an E_WAIT_TIMEOUT value that a caller
		/// can compare with the resulting exception's code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForEmitting([In] int secondsTimeout);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopEmitting();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForNotEmitting([In] int secondsTimeout);
	}

	[Guid("C3557A14-389D-4A1E-8448-48B3A7E1D1F6")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomGunRCW.ISourceWobblerEvents\0\0")]
	[ComImport]
	public partial class coSourceWobblerClass : ISourceWobbler, coSourceWobbler, ISourceWobblerEvents_Event
	{
		/// <summary>
		/// Start sets amplitude and frequency together in one call, while ChangeFrequency and
		/// ChangeAmplitude below each adjust one of them; the wobbler's event dispids 1 to 3 are
		/// named in __MIDL___MIDL_itf_IomGun_0001_0118_0001.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Start([In] double amplitudeVal, [In] double frequencyVal);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Stop();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetFrequency();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ChangeFrequency([In] double val);


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetAmplitude();


		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ChangeAmplitude([In] double val);
	}
}
