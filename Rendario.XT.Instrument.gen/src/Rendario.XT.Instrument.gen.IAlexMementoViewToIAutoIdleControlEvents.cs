namespace Rendario.XT.Instrument.gen
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	
	/// <summary>
	/// IAlexMementoView Interface
	/// </summary>
	[TypeLibType(((short)4288))]  ///FDispatchable, FNonExtensible, FDual
	[Guid("BCEA0795-AC75-4965-98C0-B876CB03B6CF")]
	[ComImport]
	public interface IAlexMementoView : Rendario.XT.Common.gen.IMementoSection
	{
		
		/// <summary>
		/// Items Property
		/// </summary>
		[DispId(1)]
		Rendario.XT.Common.gen.IMementoItems Items
		{
			// Every accessor in this file has a DispId that matches its property's. The member
			// order in each interface also fixes its vtable slot order. Reordering members,
			// inserting one, or changing a DispId makes early-bound calls land on the wrong native
			// entry.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Find Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Rendario.XT.Common.gen.IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// Name Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Name([In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Common.gen.IMementoItem pIItem);

		/// <summary>
		/// ActiveBeam Property
		/// </summary>
		[DispId(((int)(0x60030000)))]  ///0x60030000
		enDBBeamType ActiveBeam
		{
			// The getter returns the enum by value as its underlying integer. A value the native
			// side adds later still comes through as a number with no named member.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030000)))]
			get;
		}
		
		/// <summary>
		/// Date Property
		/// </summary>
		[DispId(((int)(0x60030001)))]  ///0x60030001
		System.DateTime Date
		{
			// A COM DATE crosses the boundary and arrives as a System.DateTime. Its precision and
			// any time zone meaning are whatever the native side stores.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030001)))]
			get;
		}
		
		/// <summary>
		/// FilterType Property
		/// </summary>
		[DispId(((int)(0x60030002)))]  ///0x60030002
		enFilterType FilterType
		{
			// The getter carries the full DispId 0x60030002 so late-bound callers and the dual
			// vtable agree. This repeats the property's own attribute.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030002)))]
			get;
		}
		
		/// <summary>
		/// FilterCount Property
		/// </summary>
		[DispId(((int)(0x60030003)))]  ///0x60030003
		int FilterCount
		{
			// FilterCount sits next to FilterCurrentCount at 0x60030009. The two are separate
			// reads, so this interface does not tie one to the other.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030003)))]
			get;
		}

		/// <summary>
		/// UserName Property
		/// </summary>
		[DispId(((int)(0x60030004)))]  ///0x60030004
		string UserName
		{
			// The BSTR return is converted to a managed string, and the marshaler frees the native
			// copy. Callers never release it themselves.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030004)))]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// Detector Property
		/// </summary>
		[DispId(((int)(0x60030005)))]  ///0x60030005
		enDetectorType Detector
		{
			// Detector and DetectorMode are read separately. Nothing here makes the pair atomic,
			// so a change between the two reads can mix states.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030005)))]
			get;
		}
		
		/// <summary>
		/// DetectorMode Property
		/// </summary>
		[DispId(((int)(0x60030006)))]  ///0x60030006
		enDetectorMode DetectorMode
		{
			// The value returns as an enDetectorMode integer. Every DispId in the 0x6003xxxx range
			// belongs to this interface's own members, after the inherited IMementoSection ones.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030006)))]
			get;
		}
		
		/// <summary>
		/// DriftCorrected Property
		/// </summary>
		[DispId(((int)(0x60030007)))]  ///0x60030007
		bool DriftCorrected
		{
			// With no MarshalAs, a bool in a COM interface marshals as VARIANT_BOOL. Any nonzero
			// value reads as true.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030007)))]
			get;
		}
		
		/// <summary>
		/// LUT Property
		/// </summary>
		[DispId(((int)(0x60030008)))]  ///0x60030008
		IAlexMementoLUT LUT
		{
			// An interface-typed return comes back as a runtime-callable wrapper around the native
			// object. It stays alive while the managed reference does, or until
			// Marshal.ReleaseComObject is called.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030008)))]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// FilterCurrentCount Property
		/// </summary>
		[DispId(((int)(0x60030009)))]  ///0x60030009
		int FilterCurrentCount
		{
			// This getter is read-only, so no interface in this file writes the count.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030009)))]
			get;
		}
		
		/// <summary>
		/// Contrast Property
		/// </summary>
		[DispId(((int)(0x6003000A)))]  ///0x6003000A
		double Contrast
		{
			// Contrast and Brightness are raw doubles passed through unchanged. Any range or
			// scaling is set by the native side.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x6003000A)))]
			get;
		}
		
		/// <summary>
		/// Brightness Property
		/// </summary>
		[DispId(((int)(0x6003000B)))]  ///0x6003000B
		double Brightness
		{
			// This getter has DispId 0x6003000B. Keep it in sequence with its neighbours when
			// adding members.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x6003000B)))]
			get;
		}
		
		/// <summary>
		/// FrameStatisticsNumValues Property
		/// </summary>
		[DispId(((int)(0x6003000C)))]  ///0x6003000C
		int FrameStatisticsNumValues
		{
			// The frame statistics getters are independent calls. Reading NumValues, Undershoots
			// and Overshoots one after another gives no consistent snapshot.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x6003000C)))]
			get;
		}
		
		/// <summary>
		/// FrameStatisticsUndershoots Property
		/// </summary>
		[DispId(((int)(0x6003000D)))]  ///0x6003000D
		int FrameStatisticsUndershoots
		{
			// The value is a plain 32-bit count.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x6003000D)))]
			get;
		}
		
		/// <summary>
		/// FrameStatisticsOvershoots Property
		/// </summary>
		[DispId(((int)(0x6003000E)))]  ///0x6003000E
		int FrameStatisticsOvershoots
		{
			// The value is a plain 32-bit count, read on its own like Undershoots.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x6003000E)))]
			get;
		}

		/// <summary>
		/// FrameStatisticsSetpointLower Property
		/// </summary>
		[DispId(((int)(0x6003000F)))]  ///0x6003000F
		double FrameStatisticsSetpointLower
		{
			// The lower and upper setpoints come from two calls. A caller comparing them should
			// not assume the native side enforces lower <= upper.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x6003000F)))]
			get;
		}
		
		/// <summary>
		/// FrameStatisticsSetpointUpper Property
		/// </summary>
		[DispId(((int)(0x60030010)))]  ///0x60030010
		double FrameStatisticsSetpointUpper
		{
			// This getter has DispId 0x60030010, the upper partner of 0x6003000F.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030010)))]
			get;
		}
		
		/// <summary>
		/// StdDevHistogram Property
		/// </summary>
		[DispId(((int)(0x60030011)))]  ///0x60030011
		IAlexMementoStdDevHistogram StdDevHistogram
		{
			// The getter returns a COM interface wrapper. It is null only if the native side hands
			// back a null pointer.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030011)))]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// SFI Property
		/// </summary>
		[DispId(((int)(0x60030012)))]  ///0x60030012
		IAlexMementoSFI SFI
		{
			// This is the last vtable slot of IAlexMementoView. New members go after it so
			// existing slots keep their positions.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(((int)(0x60030012)))]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	
	/// <summary>
	/// IAlignmentProcedure Interface
	/// </summary>
	[TypeLibType(((short)4160))]  ///FDispatchable, FDual
	[Guid("F437CDDF-E0D4-4820-9F2E-650B5CC77BBE")]
	[ComImport]
	public interface IAlignmentProcedure
	{
		/// <summary>
		/// Start Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Start();

		/// <summary>
		/// Next Method
		/// </summary>

		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Next();
		
		/// <summary>
		/// Previous Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Previous();
		
		/// <summary>
		/// Finish Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Finish();
		
		/// <summary>
		/// Cancel Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Cancel();
	}

	/// <summary>
	/// IAlignmentProcedureEvents Interface
	/// </summary>
	[TypeLibType(((short)4096))]  ///FDispatchable
	[InterfaceType(((short)2))]  ///IDispatch
	[Guid("BC9CEFD4-D8E6-4EBF-8F23-7A2CA17E8905")]
	[ComImport]
	public interface IAlignmentProcedureEvents
	{
		
		/// <summary>
		/// OnAllowedChanged Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnAllowedChanged([In] bool Allowed);
		
		/// <summary>
		/// OnCurrentStepChanged Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnCurrentStepChanged([In] int CurrentStep);
	}

	/// <summary>
	/// delegate IAlignmentProcedureEvents_OnAllowedChangedEventHandler
	/// </summary>
	[ComVisible(false)]
	public delegate void IAlignmentProcedureEvents_OnAllowedChangedEventHandler([In] bool Allowed);

	/// <summary>
	/// delegate IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler
	/// </summary>
	[ComVisible(false)]
	public delegate void IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler([In] int CurrentStep);


	/// <summary>
	/// IAlignments Interface
	/// </summary>
	[TypeLibType(((short)4160))]  ///FDispatchable, FDual
	[Guid("D1E52B60-04B2-4E89-AAE3-B794550F5B3D")]
	[ComImport]
	public interface IAlignments
	{
		
		/// <summary>
		/// ProcedureList Property
		/// </summary>
		[DispId(1)]
		Rendario.XT.Common.gen.InterfaceList ProcedureList
		{
			// The getter returns the shared InterfaceList COM type. Whether ProcedureList,
			// AliasList and VariableList return the same list object is not fixed here.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// AliasList Property
		/// </summary>
		[DispId(2)]
		Rendario.XT.Common.gen.InterfaceList AliasList
		{
			// The getter has DispId 2 and is marshaled as an interface pointer.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// VariableList Property
		/// </summary>
		[DispId(3)]
		Rendario.XT.Common.gen.InterfaceList VariableList
		{
			// The getter has DispId 3. This is the final slot of IAlignments.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// IApertureDiameterPredictor Interface
	/// </summary>
	[InterfaceType(((short)1))]  ///IUnknown
	[TypeLibType(((short)256))]  ///FRestricted
	[Guid("23358C64-37AA-4F84-9EB5-D7789DE15EBB")]
	[ComImport]
	public interface IApertureDiameterPredictor
	{
		
		/// <summary>
		/// ExpectedApertureDiameters Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ExpectedApertureDiameters(
			[In] double HV,
			[In] int BCI,
			out double BAAApertureDiameter,
			out double BDAApertureDiameter);
	}

	/// <summary>
	/// IApertureMapping Interface
	/// </summary>
	[TypeLibType(((short)4160))]  ///FDispatchable, FDual
	[Guid("894182C5-DD27-41EA-8A9D-0F81ED75AE2A")]
	[ComImport]
	public interface IApertureMapping
	{
		
		/// <summary>
		/// NormalMillIndex Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void NormalMillIndex(
			[In] int Index,
			out int NormalMillIndex,
			out bool isExactPartner);
		
		/// <summary>
		/// FastMillIndex Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void FastMillIndex(
			[In] int Index,
			out int FastMillIndex,
			out bool isExactPartner);
	}

	/// <summary>
	/// IApertureMechanism Interface
	/// </summary>
	[InterfaceType(((short)1))]  ///IUnknown
	[TypeLibType(((short)256))]  ///FRestricted
	[Guid("F4C2CAE3-387B-4C63-AF86-9A95C481F1F7")]
	[ComImport]
	public interface IApertureMechanism
	{
		
		/// <summary>
		/// CurrentPosition Property
		/// </summary>
		[DispId(((int)(0x60010000)))]  ///0x60010000
		AperturesPosition CurrentPosition
		{
			// IApertureMechanism is IUnknown-only, so calls go strictly by vtable order and the
			// DispId attributes are not used for dispatch. CurrentPosition must stay the first
			// member.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// GetHomeOffset Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		double GetHomeOffset([In] AperturesAxisMask Axis);
		
		/// <summary>
		/// SetHomeOffset Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetHomeOffset(
			[In] AperturesAxisMask Axis,
			[In] double homeOffset);
		
		/// <summary>
		/// GetLimits Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		AperturesRange GetLimits([In] AperturesAxisMask Axis);
		
		/// <summary>
		/// SetLimits Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLimits(
			[In] AperturesAxisMask Axis,
			[In] AperturesRange limits);
		
		/// <summary>
		/// Home Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Home([In] AperturesAxisMask axes);
		
		/// <summary>
		/// MoveToPosition Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MoveToPosition(
			[In] AperturesAxisMask axes,
			[In] AperturesPosition Position,
			[In] AperturesMotionProfile motionProfile);
		
		/// <summary>
		/// MoveToAxisEnd Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MoveToAxisEnd(
			[In] AperturesAxisMask Axis,
			[In] AperturesAxisMoveDirection direction);
		
		/// <summary>
		/// PerformRecoverMove Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void PerformRecoverMove(
			[In] AperturesAxisMask Axis,
			[In] AperturesAxisMoveDirection direction);
		
		/// <summary>
		/// StartJog Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void StartJog(
			[In] AperturesAxisMask axes,
			[In] AperturesVelocity velocity,
			[In] AperturesMotionProfile motionProfile);
		
		/// <summary>
		/// StopMove Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void StopMove();
	}

    /// <summary>
    /// IApertureStripDefinition Interface
    /// </summary>
    [InterfaceType(((short)1))]  ///IUnknown
    [TypeLibType(((short)256))]  ///FRestricted
    [Guid("C64D8250-0B19-406C-A37C-BEE457F31EDA")]
    [ComImport]
    public interface IApertureStripDefinition
    {


        /// <summary>
        /// Description Property
        /// </summary>
        [DispId(((int)(0x60010000)))]  ///0x60010000
        string Description
        {
            // This interface is IUnknown-only, so the order of getter then setter within each
            // property, and of the properties themselves, fixes the vtable slots. The DispIds step
            // by 2 because each property takes a get and a put entry.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter is In-only, so the string is marshaled to a BSTR for the call and nothing
            // is copied back.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }


        /// <summary>
        /// OrderCode Property
        /// </summary>
        [DispId(((int)(0x60010002)))]  ///0x60010002
        string OrderCode
        {
            // The OrderCode getter uses the slot right after Description's setter. Its DispId
            // 0x60010002 follows the two entries Description uses.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Like Description, this setter sends a fresh BSTR one way.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }


        /// <summary>
        /// Apertures Property
        /// </summary>
        [DispId(((int)(0x60010004)))]  ///0x60010004
        ApertureDefinition[] Apertures
        {
            // A managed array in a COM interface marshals as a SAFEARRAY by default. The getter
            // returns a new managed array, so editing its elements does not change the native
            // definition until the setter is called.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // To change apertures, read the array, modify it, then assign it back. The whole array
            // crosses in one direction.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// IApertures Interface
    /// </summary>
    [TypeLibType(((short)4160))]  ///FDispatchable, FDual
    [Guid("758449C1-5D08-4E3B-A0F8-19B106D147BA")]
    [ComImport]
    public interface IApertures : System.Collections.IEnumerable
    {

        /// <summary>
		/// GetEnumerator Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(-4)]  ///0xfffffffc
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// GetLastResetDate Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0x60020004)]  ///0x60020004
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLastResetDate();
		
		/// <summary>
		/// ResetAllLifeTimes Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0x60020005)]  ///0x60020005
		void ResetAllLifeTimes();
	}

	/// <summary>
	/// IAperturesEndStopsAlignment Interface
	/// </summary>
	[InterfaceType(((short)1))]  ///IUnknown
	[TypeLibType(((short)256))]  ///FRestricted
	[Guid("C1ADFE3C-6A2F-4604-9D08-A72746599E07")]
	[ComImport]
	public interface IAperturesEndStopsAlignment
	{
		
		/// <summary>
		/// Home Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Home([In] AperturesAxisMask axes);

		/// <summary>
		/// GetCurrentPosition Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		AperturesPosition GetCurrentPosition();
		
		/// <summary>
		/// MoveToLimit Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MoveToLimit(
			[In] AperturesAxisMask Axis,
			[In] bool toPositiveEnd,
			[In] int timeoutInMs);
		
		/// <summary>
		/// Recover Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Recover(
			[In] AperturesAxisMask Axis,
			[In] bool onPositiveEnd);
		
		/// <summary>
		/// MoveToPosition Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MoveToPosition(
			[In] AperturesAxisMask axes,
			[In] ref AperturesPosition pPosition);
		
		/// <summary>
		/// MoveToPositionWithProfile Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MoveToPositionWithProfile(
			[In] AperturesAxisMask axes,
			[In] ref AperturesPosition pPosition,
			[In] AperturesMotionProfile motionProfile);
		
		/// <summary>
		/// GetHardEndStops Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void GetHardEndStops(
			[In] AperturesAxisMask Axis,
			out double pNegativeEndLimit,
			out double pPositiveEndLimit);
		
		/// <summary>
		/// SetHardEndStops Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetHardEndStops(
			[In] AperturesAxisMask Axis,
			[In] double negativeEndLimit,
			[In] double positiveEndLimit);
		
		/// <summary>
		/// GetConfigurationLimits Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void GetConfigurationLimits(
			[In] AperturesAxisMask Axis,
			out double pNegativeEndLimit,
			out double pPositiveEndLimit);
	}

	/// <summary>
	/// IAperturesEvents Interface
	/// </summary>
	[TypeLibType(((short)4096))]  ///FDispatchable
	[InterfaceType(((short)2))]  ///IDispatch
	[Guid("C44F390C-C55F-4F00-AC19-EBFCB56617E0")]
	[ComImport]
	public interface IAperturesEvents
	{
		/// <summary>
		/// OnAperturesListChanged Method
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnAperturesListChanged();
	}

	/// <summary>
	/// delegate IAperturesEvents_OnAperturesListChangedEventHandler
	/// </summary>
	[ComVisible(false)]
	public delegate void IAperturesEvents_OnAperturesListChangedEventHandler();

    /// <summary>
    /// IAutoGainOffsetAction Interface
    /// </summary>
    [TypeLibType(((short)4160))]  ///FDispatchable, FDual
    [Guid("0952949B-83EE-4DC9-91F3-071A57271DF7")]
    [ComImport]
    public interface IAutoGainOffsetAction : Rendario.XT.Common.gen.IAction
    {

        /// <summary>
        /// Start Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new void Start([In] Rendario.XT.Common.gen.enCallType CallType);

        /// <summary>
        /// Abort Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Abort();

        /// <summary>
        /// Cancel Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Cancel();

        /// <summary>
        /// AnalyzeParameters Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void AnalyzeParameters(
            out double BlackTarget,
            out double WhiteTarget);
    }


    /// <summary>
    /// IAutoIdleControl Interface
    /// </summary>
    [TypeLibType(((short)4352))]  ///FDispatchable, FRestricted
    [Guid("C2F6688B-056B-45E8-80B5-E9103CA05862")]
    [ComImport]
    public interface IAutoIdleControl
    {
        
        /// <summary>
        /// ResetIdleCounter Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResetIdleCounter();
        
        /// <summary>
        /// GetTotalIdleSeconds Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetTotalIdleSeconds([Out] out int seconds);

        /// <summary>
        /// GetIdleAfter Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetIdleAfter([Out] out int seconds);
        
        /// <summary>
        /// GetNotifyInAdvance Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetNotifyInAdvance([Out] out int seconds);
    }

    /// <summary>
    /// IAutoIdleControlEvents Interface
    /// </summary>
    [TypeLibType(((short)4096))]  ///FDispatchable
    [InterfaceType(((short)2))]  ///IDispatch
    [Guid("7A11C2E6-C83C-4515-8CBC-B7910BDD0615")]
    [ComImport]
    public interface IAutoIdleControlEvents
    {
        
        /// <summary>
        /// OnGoingIdle Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnGoingIdle([In] int lTimeReamaning);
        
        /// <summary>
        /// OnWentIdle Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnWentIdle([In] int lData);
        
        /// <summary>
        /// OnTimerReset Method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnTimerReset([In] int lData);
    }
}
