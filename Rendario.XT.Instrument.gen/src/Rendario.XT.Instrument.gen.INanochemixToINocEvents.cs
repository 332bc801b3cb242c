/*
 * Declares the managed COM interop types for a set of instrument components: a gas collection with
 * its gases and nozzle, nozzle alignment, pump action, element status, stage navigation and its
 * restrictions, control items with a no-degauss setter, and a Noc event source. No method or
 * accessor has a managed body. Each is marked InternalCall with the Runtime code type, so the
 * runtime forwards the call to the COM object behind the wrapper. Client code calls the command
 * interfaces, while the dispinterfaces whose names end in Events are implemented by the client as
 * sinks. Each ComVisible(false) delegate has the same parameter list as one sink method. Each
 * Guid, member order and DispId must match the COM type, or calls reach the wrong slot or id.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// TypeLibType 4160 combines the Dispatchable and Dual flags of TypeLibTypeFlags. The interface
	/// can therefore be called through its vtable or through IDispatch with the DispIds below.
	/// Inheriting IEnumerable lets foreach walk the collection.
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("1CFF4263-2281-44F3-8837-00C5B3CDECCA")]
	public interface INanochemix : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard id of the new-enum member. The custom marshaler wraps the
		/// enumerator that COM returns as an IEnumerator. The new modifier hides
		/// IEnumerable.GetEnumerator, so this declaration is the one that gets called.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 makes this the default member. IndexerName exposes the indexer as ItemByName
		/// instead of Item. The name key is marshaled as a BSTR.
		/// </summary>
		[IndexerName("ItemByName")]
		[DispId(0)]
		NanochemixGas this[[In][MarshalAs(UnmanagedType.BStr)] string Name]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// SpecialName together with the get_ prefix marks this as the getter of a parameterized
		/// ItemByIndex property. C# cannot declare that beside the name-keyed indexer, so callers
		/// invoke the method directly.
		/// </summary>
		[SpecialName]
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NanochemixGas get_ItemByIndex([In] int Index);

		[DispId(2)]
		int Count
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// No declaration in this file sets PreserveSig. A failure HRESULT from a command such as
		/// AbortAll is therefore raised as an exception in the caller rather than returned.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AbortAll();

		[DispId(4)]
		string Applications
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// This is another parameterized property getter, keyed by a BSTR application name, and it
		/// returns a single BSTR.
		/// </summary>
		[SpecialName]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ApplicationGases([In][MarshalAs(UnmanagedType.BStr)] string GasApplication);

		/// <summary>
		/// Returns the nozzle object as an interface pointer.
		/// </summary>
		[DispId(100)]
		NanochemixNozzle Nozzle
		{
			[DispId(100)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport]
	[TypeLibType(4160)]
	[Guid("1EFF7DAD-E991-45FA-B501-889D09DD79B4")]
	public interface INanochemixGas
	{
		/// <summary>
		/// Takes a state value as the mask, plus a timeout, and returns a state value. The COM call
		/// is synchronous, so the calling thread stays blocked until the object returns.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		enNanochemixGasState WaitForState([In] enNanochemixGasState StateMask, [In] int TimeOut);

		/// <summary>
		/// Standby through Rinse are parameterless commands. In a dual interface, early-bound calls
		/// use slot order and late-bound calls use DispId, so inserting a member between them
		/// shifts every later slot.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Standby();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Inject();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Off();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Abort();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Purge();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Rinse();
	}

	/// <summary>
	/// TypeLibType 4096 is Dispatchable only, and InterfaceType 2 is InterfaceIsIDispatch, which
	/// makes this a pure dispinterface. The source raises events by DispId, so a sink must keep ids
	/// 1 and 2 on these two methods.
	/// </summary>
	[ComImport]
	[TypeLibType(4096)]
	[Guid("E194637D-32F4-41ED-A390-18FB530A87F7")]
	[InterfaceType(2)]
	public interface INanochemixGasEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnStateChanged([In] enNanochemixGasState State);

		/// <summary>
		/// Controllable arrives as an int rather than a bool, and the matching delegate keeps the
		/// int type.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnControllableChanged([In] int Controllable);
	}

	/// <summary>
	/// Has the same signature as OnControllableChanged. ComVisible(false) keeps the delegate out of
	/// any exported type library.
	/// </summary>
	[ComVisible(false)]
	public delegate void INanochemixGasEvents_OnControllableChangedEventHandler([In] int Controllable);

	[ComVisible(false)]
	public delegate void INanochemixGasEvents_OnStateChangedEventHandler([In] enNanochemixGasState State);

	[ComImport]
	[Guid("11624284-3CC6-41E2-9207-8EB53D168985")]
	[TypeLibType(4160)]
	public interface INanochemixNozzle
	{
		/// <summary>
		/// Follows the same pattern as the gas WaitForState but uses the nozzle state enum for both
		/// the mask and the result.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		enNanochemixNozzleState WaitForState([In] enNanochemixNozzleState StateMask, [In] int TimeOut);

		/// <summary>
		/// Home, Extend, Retract and Stop are parameterless motion commands, dispatched by slot
		/// order or by DispIds 5 to 8.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Home();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Extend();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Retract();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Stop();
	}

	/// <summary>
	/// TypeLibType 256 is OleAutomation, and InterfaceType 1 is InterfaceIsIUnknown, so this
	/// interface has no IDispatch and calls go strictly by vtable slot. As an example of slot
	/// order, CurrentPosition's get and set take the first two slots after IUnknown's three
	/// methods, and RetractedPosition's get takes the next one. Moving any accessor shifts every
	/// later slot.
	/// </summary>
	[ComImport]
	[TypeLibType(256)]
	[InterfaceType(1)]
	[Guid("142B37C4-87B1-4C32-A4A3-E166D8BFB530")]
	public interface INanochemixNozzleAlignment
	{
		[DispId(1)]
		double CurrentPosition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(2)]
		double RetractedPosition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(3)]
		double ExtendedPosition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// SpeedX and SpeedY declare only a setter, so they are write-only, and reading either in
		/// C# does not compile.
		/// </summary>
		[DispId(4)]
		double SpeedX
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(5)]
		double SpeedY
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}
	}

	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(2)]
	[Guid("E8401B8F-D1A2-4C4B-BF15-FEAF74A34C2D")]
	public interface INanochemixNozzleEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnStateChanged([In] enNanochemixNozzleState State);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnControllableChanged([In] int Controllable);
	}

	[ComVisible(false)]
	public delegate void INanochemixNozzleEvents_OnControllableChangedEventHandler([In] int Controllable);

	[ComVisible(false)]
	public delegate void INanochemixNozzleEvents_OnStateChangedEventHandler([In] enNanochemixNozzleState State);

	/// <summary>
	/// An IUnknown-only interface with a single slot. CallType has no default here, so every caller
	/// must pass a value.
	/// </summary>
	[ComImport]
	[TypeLibType(256)]
	[InterfaceType(1)]
	[Guid("A99C62DA-5FE4-449D-89C1-6844E84253FC")]
	public interface INanochemixPumpAction
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Pump([In] Common.gen.enCallType CallType);
	}

	/// <summary>
	/// The four methods fill four slots in this order. The first three look up an element by its
	/// BSTR name and return an int. GetPumpPressure takes no name and returns a double.
	/// </summary>
	[ComImport]
	[InterfaceType(1)]
	[Guid("D8813EAA-2FB2-428A-B27E-45E833D952D7")]
	[TypeLibType(256)]
	public interface INanochemixStatus
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetState([In][MarshalAs(UnmanagedType.BStr)] string ElementName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetPosition([In][MarshalAs(UnmanagedType.BStr)] string ElementName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetPIDRegulationState([In][MarshalAs(UnmanagedType.BStr)] string ElementName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GetPumpPressure();
	}

	/// <summary>
	/// Every element event carries the BSTR element name, so one sink method serves all elements.
	/// Only the pressure event has no name parameter.
	/// </summary>
	[ComImport]
	[TypeLibType(4096)]
	[Guid("E1634314-A735-42D3-AF64-7DB251F95221")]
	[InterfaceType(2)]
	public interface INanochemixStatusEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnStateChanged([In][MarshalAs(UnmanagedType.BStr)] string ElementName, [In] int IsOnOrOpen);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnPositionChanged([In][MarshalAs(UnmanagedType.BStr)] string ElementName, [In] int Position);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnPIDRegulationStateChanged([In][MarshalAs(UnmanagedType.BStr)] string ElementName, [In] int PIDRegulation);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnPumpPressureChanged([In] double Pressure);
	}

	/// <summary>
	/// Each of these four delegates copies one status event's parameter list, including the BSTR
	/// marshaling of ElementName.
	/// </summary>
	[ComVisible(false)]
	public delegate void INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler([In][MarshalAs(UnmanagedType.BStr)] string ElementName, [In] int PIDRegulation);

	[ComVisible(false)]
	public delegate void INanochemixStatusEvents_OnPositionChangedEventHandler([In][MarshalAs(UnmanagedType.BStr)] string ElementName, [In] int Position);

	[ComVisible(false)]
	public delegate void INanochemixStatusEvents_OnPumpPressureChangedEventHandler([In] double Pressure);

	[ComVisible(false)]
	public delegate void INanochemixStatusEvents_OnStateChangedEventHandler([In][MarshalAs(UnmanagedType.BStr)] string ElementName, [In] int IsOnOrOpen);

	/// <summary>
	/// An IUnknown-only interface, so the nine methods bind by declaration order.
	/// GetCurrentPositionFromHardware occupies the last slot even though its signature matches
	/// GetCurrentPosition's.
	/// </summary>
	[ComImport]
	[Guid("101E2CB1-EAA5-46BF-9770-0B7B440A1DFC")]
	[TypeLibType(256)]
	[InterfaceType(1)]
	public interface INavigation
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Coordinates GetCurrentPosition([In] NavigationViewType forBeam, [In] CoordinateSystemType coordinateSystem);

		/// <summary>
		/// The ref with [In] passes MoveParameters by address to match a pointer parameter. The
		/// strategy goes over as an interface pointer of the type that CreateDefaultMoveStrategy
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Move([In] ref MoveParameters Target, [In][MarshalAs(UnmanagedType.Interface)] IMoveStrategy strategy);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MoveByOffset([In] ref MoveParameters targetOffset, [In][MarshalAs(UnmanagedType.Interface)] IMoveStrategy strategy);

		/// <summary>
		/// Jogging runs from StartJogging until StopJogging. Changes to the jogging state are
		/// reported through the JoggingStateChanged sink method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StartJogging([In] ref JogParameters velocity, [In][MarshalAs(UnmanagedType.Interface)] IJoggingStrategy strategy);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StopJogging();

		/// <summary>
		/// The @ escapes the C# keyword params so it can serve as the parameter name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Coordinates ConvertPositionToCoordinates([In] ref ConvertPositionParameters @params);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMoveStrategy CreateDefaultMoveStrategy([In] NavigationViewType forView);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IJoggingStrategy CreateDefaultJoggingStrategy([In] NavigationViewType forView);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Coordinates GetCurrentPositionFromHardware([In] NavigationViewType forBeam, [In] CoordinateSystemType coordinateSystem);
	}

	/// <summary>
	/// A pure dispinterface whose sink methods are matched by DispIds 100 and 101.
	/// </summary>
	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(2)]
	[Guid("C2A8EC5E-5EE4-4AD8-8D6D-7DA273F3BE58")]
	public interface INavigationEvents
	{
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CurrentPositionChanged(NavigationViewType __MIDL__INavigationEvents0000, CoordinateSystemType __MIDL__INavigationEvents0001);

		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void JoggingStateChanged(JoggingState State);
	}

	[ComVisible(false)]
	public delegate void INavigationEvents_CurrentPositionChangedEventHandler(NavigationViewType __MIDL__INavigationEvents0000, CoordinateSystemType __MIDL__INavigationEvents0001);

	[ComVisible(false)]
	public delegate void INavigationEvents_JoggingStateChangedEventHandler(JoggingState State);

	[ComImport]
	[Guid("DE51D0C6-2BB3-4188-BCCD-A6F8EC65F559")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface INavigationRestrictions
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StagePositionRestriction GetRestriction([In][MarshalAs(UnmanagedType.BStr)] string restricitonName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		AllowedPositionRange GetLimitsForCurrentPosition();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		AllowedPositionRange GetLimitsForPosition([In] StagePosition position);

		/// <summary>
		/// Returns a bool and fills closestAllowedPosition through [Out], so the caller's variable
		/// needs no initial value. Here MoveParameters passes by value, unlike the ref used in
		/// INavigation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsTransitionAllowed([In] StagePosition from, [In] MoveParameters to, [In][MarshalAs(UnmanagedType.Interface)] IMoveStrategy moveStrategy, [Out] out StagePosition closestAllowedPosition);

		/// <summary>
		/// Builds a restriction from a BSTR name and an IRestrictionGeometry, and returns it as an
		/// interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StagePositionRestriction CreateRestriction([In][MarshalAs(UnmanagedType.BStr)] string restrictionName, [In][MarshalAs(UnmanagedType.Interface)] IRestrictionGeometry Geometry);
	}

	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(2)]
	[Guid("6A7BAC2E-A557-4FC8-B66F-CF2492EB9489")]
	public interface INavigationRestrictionsEvents
	{
		/// <summary>
		/// The sink receives the restriction names as a string array under DispId 300.
		/// </summary>
		[DispId(300)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AvailableRestrictionsChanged(string[] restrictionNames);
	}

	[ComVisible(false)]
	public delegate void INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler(string[] restrictionNames);

	/// <summary>
	/// DefaultMember names Value as the default member for late-bound callers. If CallType is
	/// omitted, the enum's zero value is passed.
	/// </summary>
	[ComImport]
	[Guid("776B89D3-B1C4-49DD-81A7-E7FDCC0B2B65")]
	[TypeLibType(4160)]
	[DefaultMember("Value")]
	public interface INoDegaussControlItemBoolean : Common.gen.IControlItemBoolean
	{
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTargetValue([In] bool TargetValue, [In] Common.gen.enCallType CallType = default(Common.gen.enCallType));

		/// <summary>
		/// SetTargetValueNoDegauss sits at DispId 100 in all three control-item interfaces. The
		/// plain SetTargetValue does not share an id across them: it is 2 here, 3 in the float
		/// variant and 2 in the integer variant.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTargetValueNoDegauss([In] bool Value, [In] Common.gen.enCallType enCallType = default(Common.gen.enCallType));
	}

	[ComImport]
	[Guid("0756AD6C-A135-4380-A3BD-AF9F1F5F57BA")]
	[TypeLibType(4160)]
	[DefaultMember("Value")]
	public interface INoDegaussControlItemFloat : Common.gen.IControlItemFloat
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTargetValue([In] double Value, [In] Common.gen.enCallType enCallType = default(Common.gen.enCallType));

		/// <summary>
		/// Both limits come back through out parameters. GetLogicalLimits uses DispId 6 here but 4
		/// in the integer variant, so late-bound code cannot share one id table.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetLogicalLimits([Out] out double Minimum, [Out] out double Maximum);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetPhysicalLimits([Out] out double Minimum, [Out] out double Maximum);

		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTargetValueNoDegauss([In] double Value, [In] Common.gen.enCallType enCallType = default(Common.gen.enCallType));
	}

	[ComImport]
	[Guid("DE48545B-FE9B-4755-A213-B74559C6F957")]
	[DefaultMember("Value")]
	[TypeLibType(4160)]
	public interface INoDegaussControlItemInteger : Common.gen.IControlItemInteger
	{
		/// <summary>
		/// The new redeclarations of Value, TargetValue and IsControllable hide the base members of
		/// the same names. Calls through an INoDegaussControlItemInteger reference therefore use
		/// these declarations with DispIds 0, 1 and 3. TargetValue is read-only and is changed
		/// through SetTargetValue.
		/// </summary>
		[DispId(0)]
		new int Value
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1)]
		new int TargetValue
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTargetValue([In] int Value, [In] Common.gen.enCallType enCallType = default(Common.gen.enCallType));

		[DispId(3)]
		new bool IsControllable
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetLogicalLimits([Out] out int Minimum, [Out] out int Maximum);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetPhysicalLimits([Out] out int Minimum, [Out] out int Maximum);

		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTargetValueNoDegauss([In] int Value, [In] Common.gen.enCallType enCallType = default(Common.gen.enCallType));
	}

	/// <summary>
	/// A pure dispinterface whose two events carry a bool payload under DispIds 100 and 101.
	/// </summary>
	[ComImport]
	[InterfaceType(2)]
	[Guid("6C9E1410-0375-4EDF-B786-03DF367CAE45")]
	[TypeLibType(4096)]
	public interface INocEvents
	{
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnNocWorkingPositionChanged([In] bool WorkingPosition);

		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnNocButtonStateChanged([In] bool State);
	}

	/// <summary>
	/// These delegates match OnNocButtonStateChanged and OnNocWorkingPositionChanged one to one.
	/// </summary>
	[ComVisible(false)]
	public delegate void INocEvents_OnNocButtonStateChangedEventHandler([In] bool State);

	[ComVisible(false)]
	public delegate void INocEvents_OnNocWorkingPositionChangedEventHandler([In] bool WorkingPosition);
}
