/*
 * Exposes a set of COM instrument-control objects to managed code, along with the structs and
 * enums that cross the COM boundary with them. Each class is marked ComImport with
 * ClassInterfaceType.None. Its methods are declared extern with InternalCall, so the runtime
 * forwards every call to the matching member of the COM interface the class implements, and no
 * managed logic runs in between. Classes that carry ComSourceInterfaces name the event interface
 * whose connection point managed handlers subscribe to. Structs use sequential layout with
 * explicit packing so their fields line up with native memory. Enums give the integer codes shared
 * with the COM side explicit values.
 */
namespace Rendario.XT.Instrument.gen
{

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CC366B15-05DF-4601-8945-2488919658D4")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.INanochemixNozzleEvents\0\0")]
    public partial class NanochemixNozzleClass : Rendario.XT.Instrument.gen.INanochemixNozzle, Rendario.XT.Instrument.gen.NanochemixNozzle, Rendario.XT.Instrument.gen.INanochemixNozzleEvents_Event
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public extern virtual Rendario.XT.Instrument.gen.enNanochemixNozzleState WaitForState([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.enNanochemixNozzleState StateMask, [global::System.Runtime.InteropServices.InAttribute()] int TimeOut);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so progress is not reported through this call.
        /// The nozzle's state has to be read back through WaitForState, whose StateMask and TimeOut
        /// let a caller block until one of the masked states is reached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public extern virtual void Home();
        
        /// <summary>
        /// Has the same void, parameterless shape as Home; DispId 6 must match the dispatch
        /// identifier the COM interface assigns to this member for late-bound callers to reach it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public extern virtual void Extend();
        
        /// <summary>
        /// Also parameterless and void; the resulting nozzle state, like that of Extend, is
        /// observed afterwards through WaitForState or the INanochemixNozzleEvents source named on
        /// the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public extern virtual void Retract();
        
        /// <summary>
        /// Parameterless and void, DispId 8; unlike the other motion commands it takes no target,
        /// so it applies to whatever the COM object is doing when called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public extern virtual void Stop();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1814C8AA-C549-486E-B44C-823A246B2A5E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.INanochemixStatusEvents\0\0")]
    public partial class NanochemixStatusClass : Rendario.XT.Instrument.gen.INanochemixStatus, Rendario.XT.Instrument.gen.NanochemixStatus, Rendario.XT.Instrument.gen.INanochemixStatusEvents_Event
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int GetState([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ElementName);
        
        /// <summary>
        /// The managed ElementName string is marshalled as a BSTR for the duration of the call. A
        /// null string arrives as a null BSTR, and how an unknown or null name is handled is
        /// decided by the COM object, not here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int GetPosition([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ElementName);
        
        /// <summary>
        /// Keyed by element name like GetState and GetPosition and returns a raw int, so the caller
        /// has to interpret the value; no enum types it in this declaration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int GetPIDRegulationState([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ElementName);
        
        /// <summary>
        /// Unlike the other status reads it takes no element name, so it reports one value for the
        /// whole object, as a double with no unit stated in the signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual double GetPumpPressure();
    }

    [global::System.Runtime.InteropServices.GuidAttribute("F454D01A-DE5A-46C6-8AFC-FB79E28FF4ED")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.INavigationEvents\0\0")]
    public partial class NavigationClass : Rendario.XT.Instrument.gen.INavigation, Rendario.XT.Instrument.gen.Navigation, Rendario.XT.Instrument.gen.INavigationEvents_Event
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.Coordinates GetCurrentPosition([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.NavigationViewType forBeam, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.CoordinateSystemType coordinateSystem);
        
        /// <summary>
        /// Target is passed by reference with InAttribute, so the struct is marshalled into the
        /// call only and not copied back afterwards. The strategy goes across as a COM interface
        /// pointer; CreateDefaultMoveStrategy below returns an object of the matching type for a
        /// given view.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Move([global::System.Runtime.InteropServices.InAttribute()] ref Rendario.XT.Instrument.gen.MoveParameters Target, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IMoveStrategy strategy);
        
        /// <summary>
        /// Shares Move's exact signature, a MoveParameters by reference plus an IMoveStrategy, so
        /// the same strategy object obtained from CreateDefaultMoveStrategy can be passed to either
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void MoveByOffset([global::System.Runtime.InteropServices.InAttribute()] ref Rendario.XT.Instrument.gen.MoveParameters targetOffset, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IMoveStrategy strategy);
        
        /// <summary>
        /// velocity is a JogParameters struct passed in by reference, paired with an
        /// IJoggingStrategy such as the one CreateDefaultJoggingStrategy returns. The jog is ended
        /// with StopJogging, and NavigationEvents code 101 names the jogging-state change event.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void StartJogging([global::System.Runtime.InteropServices.InAttribute()] ref Rendario.XT.Instrument.gen.JogParameters velocity, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IJoggingStrategy strategy);
        
        /// <summary>
        /// Takes no parameters, so it ends jogging without referring to the velocity or strategy
        /// that StartJogging was given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void StopJogging();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.Coordinates ConvertPositionToCoordinates([global::System.Runtime.InteropServices.InAttribute()] ref Rendario.XT.Instrument.gen.ConvertPositionParameters @params);
        
        /// <summary>
        /// The returned COM interface pointer is wrapped in a runtime callable wrapper typed as
        /// IMoveStrategy. forView takes a NavigationViewType; those values are single bits, so a
        /// caller can pass one view.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual Rendario.XT.Instrument.gen.IMoveStrategy CreateDefaultMoveStrategy([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.NavigationViewType forView);
        
        /// <summary>
        /// Mirrors CreateDefaultMoveStrategy for jogging: the returned interface pointer is wrapped
        /// as IJoggingStrategy and is the type StartJogging accepts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual Rendario.XT.Instrument.gen.IJoggingStrategy CreateDefaultJoggingStrategy([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.NavigationViewType forView);
        
        /// <summary>
        /// Takes the same view and coordinate-system arguments as GetCurrentPosition and returns
        /// the same Coordinates type. Results from the two calls can therefore be compared directly
        /// for one view and coordinate system.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.Coordinates GetCurrentPositionFromHardware([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.NavigationViewType forBeam, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.CoordinateSystemType coordinateSystem);
    }

    /// <summary>
    /// Sequential layout with Pack=4 fixes field order and alignment to match the native record.
    /// Both fields are enums with the default int underlying type, so the struct occupies 8 bytes
    /// with no padding.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [global::System.Runtime.InteropServices.GuidAttribute("3A9ABCF9-2C3A-4CD0-8434-8064B7B0E668")]
    public struct NavigationEventArgs
    {
        
        // Fields
        public Rendario.XT.Instrument.gen.NavigationViewType forViews;
        /// <summary>
        /// Holds a CoordinateSystemType code; because layout is sequential, moving this field above
        /// forViews would change the byte offsets native code reads.
        /// </summary>
        public Rendario.XT.Instrument.gen.CoordinateSystemType forCoordinates;
    }

    /// <summary>
    /// Event codes are given explicit values, 100 and 101, so they match the numbering used on the
    /// COM side. Reordering the members would leave their values unchanged.
    /// </summary>
    public enum NavigationEvents
    {
        
        // Fields
        event_Navigation_CurrentPositionChanged = 100,
        /// <summary>
        /// Sits directly after 100 so the navigation codes stay apart from
        /// NavigationRestrictionsEvents at 300 and PLAEvents at 1 and 2.
        /// </summary>
        event_Navigation_JoggingStateChanged = 101,
    }

    [global::System.Runtime.InteropServices.GuidAttribute("4F428FD4-B377-4C5A-AA26-05E467643065")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.INavigationRestrictionsEvents\0\0")]
    public partial class NavigationRestrictionsClass : Rendario.XT.Instrument.gen.INavigationRestrictions, Rendario.XT.Instrument.gen.NavigationRestrictions, Rendario.XT.Instrument.gen.INavigationRestrictionsEvents_Event
    {
        
        // Methods
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.StagePositionRestriction GetRestriction([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string restricitonName);
        
        /// <summary>
        /// Takes no input and returns an AllowedPositionRange struct by value, computed by the COM
        /// object for wherever the stage currently is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.AllowedPositionRange GetLimitsForCurrentPosition();
        
        /// <summary>
        /// Same result type as GetLimitsForCurrentPosition, but for a StagePosition passed in by
        /// value, so limits can be queried for a position before moving there.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.AllowedPositionRange GetLimitsForPosition([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.StagePosition __MIDL__INavigationRestrictions0000);
        
        /// <summary>
        /// from is a StagePosition and to is a MoveParameters, both passed by value here, unlike
        /// Move's by-reference target. The bool reports whether the move is allowed. The out
        /// parameter returns a StagePosition from the callee whenever the call completes normally,
        /// so it is available even when the result is false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool IsTransitionAllowed([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.StagePosition from, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.MoveParameters to, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IMoveStrategy moveStrategy, out Rendario.XT.Instrument.gen.StagePosition closestAllowedPosition);
        
        /// <summary>
        /// Takes a name as a BSTR and a geometry as a COM interface pointer, and returns a
        /// StagePositionRestriction. GetRestriction above looks one up by a name string.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Instrument.gen.StagePositionRestriction CreateRestriction([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string restrictionName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IRestrictionGeometry Geometry);
    }

    /// <summary>
    /// Holds a single explicit code, 300, for the event raised when the set of available
    /// restrictions changes.
    /// </summary>
    public enum NavigationRestrictionsEvents
    {
        
        // Fields
        event_NavigationRestrictions_AvailableRestrictionsChanged = 300,
    }

    /// <summary>
    /// Every value is a distinct power of two, from 1 to 64, so values can be combined bitwise into
    /// one int. For example, ElectronBeam | IonBeam is 1 | 2 = 3. The enum has no Flags attribute,
    /// so ToString on 3 yields the text "3" rather than member names.
    /// </summary>
    public enum NavigationViewType
    {
        
        // Fields
        NavigationViewType_ElectronBeam = 1,
        /// <summary>
        /// Bit 2; testing (value &amp; NavigationViewType_IonBeam) != 0 checks for this view inside
        /// a combined value.
        /// </summary>
        NavigationViewType_IonBeam = 2,
        /// <summary>
        /// Bit 4. Because no two members share a bit, such a test never matches a different view by
        /// accident.
        /// </summary>
        NavigationViewType_NavCam = 4,
        /// <summary>
        /// Bit 8; it combines with the lower bits without overlap, so for example NavCam plus
        /// OpticalMicroscope is 4 + 8 = 12.
        /// </summary>
        NavigationViewType_OpticalMicroscope = 8,
        /// <summary>
        /// Bit 16.
        /// </summary>
        NavigationViewType_IRCamera = 16,
        /// <summary>
        /// Bit 32.
        /// </summary>
        NavigationViewType_Navigation3dCamera = 32,
        /// <summary>
        /// Highest bit, 64; all seven views together give 1+2+4+8+16+32+64 = 127.
        /// </summary>
        NavigationViewType_Navigation3d = 64,
    }

    [global::System.Runtime.InteropServices.GuidAttribute("A792A46B-C29C-4908-A0EC-6F780AA3533F")]
    [global::System.Reflection.DefaultMemberAttribute("Value")]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemBooleanEvents, Rendario.XT.Common.gen, Version=37.0" +
        ".0.28248, Culture=neutral, PublicKeyToken=null\0\0")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class NoDegaussControlItemBooleanClass : Rendario.XT.Instrument.gen.INoDegaussControlItemBoolean, Rendario.XT.Instrument.gen.NoDegaussControlItemBoolean, Rendario.XT.Common.gen.IControlItemBooleanEvents_Event
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public extern virtual void SetTargetValue([global::System.Runtime.InteropServices.InAttribute()] bool TargetValue, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = 0);
        
        /// <summary>
        /// Carries DispId 100, apart from SetTargetValue's DispId 2. Both take a bool and an
        /// enCallType that defaults to 0, so callers may omit the call type. The event interface on
        /// this class is named with an assembly-qualified string because it lives in the Common
        /// assembly rather than this one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(100)]
        public extern virtual void SetTargetValueNoDegauss([global::System.Runtime.InteropServices.InAttribute()] bool Value, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType enCallType = 0);
    }

    [global::System.Runtime.InteropServices.GuidAttribute("FA91FE5E-14EF-4F29-A4E3-2537382B5DFD")]
    [global::System.Reflection.DefaultMemberAttribute("Value")]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Common.gen.IControlItemFloatEvents, Rendario.XT.Common.gen, Version=37.0.0" +
        ".28248, Culture=neutral, PublicKeyToken=null\0\0")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class NoDegaussControlItemFloatClass : Rendario.XT.Instrument.gen.INoDegaussControlItemFloat, Rendario.XT.Instrument.gen.NoDegaussControlItemFloat, Rendario.XT.Common.gen.IControlItemFloatEvents_Event
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public extern virtual void SetTargetValue([global::System.Runtime.InteropServices.InAttribute()] double Value, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType enCallType = 0);
        
        /// <summary>
        /// Both limits come back through out parameters, so any values the caller puts in Minimum
        /// and Maximum beforehand are not passed to the callee.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public extern virtual void GetLogicalLimits(out double Minimum, out double Maximum);
        
        /// <summary>
        /// Same out-parameter shape as GetLogicalLimits under DispId 7, returning a second,
        /// separate pair of minimum and maximum values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public extern virtual void GetPhysicalLimits(out double Minimum, out double Maximum);
        
        /// <summary>
        /// Uses DispId 100 like the boolean class's SetTargetValueNoDegauss. The two classes sit on
        /// different interfaces, so the shared identifier does not collide. As with SetTargetValue,
        /// enCallType defaults to 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(100)]
        public extern virtual void SetTargetValueNoDegauss([global::System.Runtime.InteropServices.InAttribute()] double Value, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType enCallType = 0);
    }

    /// <summary>
    /// Unlike the neighbouring classes, it is not partial and names no event source. Its whole
    /// surface is one Normalize call taking an enNormalizationID value.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2944CDBA-C886-4817-B5E8-5B314D2730F8")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class NormalizationClass : Rendario.XT.Instrument.gen.INormalization, Rendario.XT.Instrument.gen.Normalization
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Normalize([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.enNormalizationID Type);
    }

    /// <summary>
    /// TypeLibType value 2 is TypeLibTypeFlags.FCanCreate, which marks the COM class as creatable.
    /// The object implements IRendarioObjectmodelObject, whose members below look up further
    /// objects by name.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("17386A3D-A423-4CF0-8A83-51964BE4C34C")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ObjectmodelServiceObjectClass : Rendario.XT.Common.gen.IRendarioObjectmodelObject, Rendario.XT.Instrument.gen.ObjectmodelServiceObject
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object GetObject([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName);
        
        /// <summary>
        /// Accepts the interface ID by reference, as COM's REFIID does, and returns the resulting
        /// pointer marshalled as IUnknown. The caller receives a plain object and casts it to the
        /// interface that riid names.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object GetObjectQI([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName, [global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        
        /// <summary>
        /// SpecialName marks this as a property accessor in metadata, but in this class it is
        /// written as an ordinary method, so code typed as the class calls get_Objects() directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual Rendario.XT.Common.gen.RendarioCollection get_Objects();
        
        /// <summary>
        /// The returned BSTR is converted to a managed string and released by the marshaller, so
        /// the caller gets an ordinary string with nothing to free.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual string get_Name();
        
        /// <summary>
        /// Returns a System.Guid by value, so the caller receives its own copy of the interface
        /// identifier.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual System.Guid get_InterfaceUUID();
        
        /// <summary>
        /// Another BSTR accessor written as a method; the returned string is converted by the
        /// marshaller in the same way as get_Name.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual string get_InterfaceName();
        
        /// <summary>
        /// Same BSTR-to-string return path as get_Name and get_InterfaceName.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual string get_Description();
    }

    /// <summary>
    /// Also creatable (TypeLibType 2). Besides the object-model lookup members it implements
    /// IObjectmodelServiceObjectProxy for connecting and IRendarioObjectmodelObject2 for
    /// enumeration and indexing. Where two interfaces share a member name, the explicit
    /// implementations below give IRendarioObjectmodelObject2 its own slots.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0DAA81A9-5956-48B8-9F6C-75727BFBDB91")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class ObjectmodelServiceObjectProxyClass : Rendario.XT.Common.gen.IRendarioObjectmodelObject, Rendario.XT.Instrument.gen.ObjectmodelServiceObjectProxy, Rendario.XT.Instrument.gen.IObjectmodelServiceObjectProxy, Rendario.XT.Common.gen.IRendarioObjectmodelObject2
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object GetObject([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName);
        
        /// <summary>
        /// Same IUnknown-returning lookup as in ObjectmodelServiceObjectClass; riid is passed by
        /// reference and the result arrives as an object to cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object GetObjectQI([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName, [global::System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        
        /// <summary>
        /// Written as a plain accessor method named get_Objects, returning the collection as a COM
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual Rendario.XT.Common.gen.RendarioCollection get_Objects();
        
        /// <summary>
        /// This public accessor serves IRendarioObjectmodelObject. The IRendarioObjectmodelObject2
        /// Name property is implemented separately further down.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual string get_Name();
        
        /// <summary>
        /// Returns the interface identifier as a Guid by value, like the service object's accessor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual System.Guid get_InterfaceUUID();
        
        /// <summary>
        /// BSTR result converted to a managed string by the marshaller.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual string get_InterfaceName();
        
        /// <summary>
        /// BSTR result converted to a managed string, as for the other string accessors.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual string get_Description();
        
        /// <summary>
        /// The machine name goes across as a BSTR; null or empty names are handled by the COM
        /// object, not checked here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Connect([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Machine);
        
        /// <summary>
        /// Takes no arguments, so it ends whatever connection Connect established without naming
        /// the machine again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Disconnect();
        
        /// <summary>
        /// Returns success as a bool and the object through an out parameter marshalled as
        /// IUnknown. A found object therefore arrives as a plain object, the same way GetObject
        /// returns it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool TryGetObject([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppObject);

        /// <summary>
        /// This explicit implementation fills a separate slot for IRendarioObjectmodelObject2.
        /// Callers that hold that interface reach this method and not the public GetObject above.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern object Rendario.XT.Common.gen.IRendarioObjectmodelObject2.GetObject([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strObjectName);
        
        /// <summary>
        /// Explicit implementation of the IRendarioObjectmodelObject2 Name property, so it is
        /// reachable only through a reference typed as that interface. Code typed as the class
        /// reaches get_Name instead.
        /// </summary>
        extern string Rendario.XT.Common.gen.IRendarioObjectmodelObject2.Name
        {
            // The MarshalAs on the getter's return makes the BSTR arrive as a managed string,
            // matching the public get_Name.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// EnumeratorToEnumVariantMarshaler turns the COM enumerator into a managed IEnumerator.
        /// Because the class has a public GetEnumerator returning IEnumerator, a C# foreach over a
        /// variable of this class type compiles and walks the items through MoveNext and Current.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        public extern virtual System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Indexed access returning each item as IRendarioObjectmodelObject2. Which index is the
        /// first, and what happens outside the range, is decided by the COM object.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public extern virtual Rendario.XT.Common.gen.IRendarioObjectmodelObject2 get_Item([global::System.Runtime.InteropServices.InAttribute()] int nIndex);
    }

    /// <summary>
    /// Values run consecutively from 0 to 7. The transitional states sit between the settled ones:
    /// Off 2, SwitchingOn 3, On 4, SwitchingOff 5.
    /// </summary>
    public enum OnOffSwitchState
    {
        
        // Fields
        enOnOffSwitchState_None = 0,
        /// <summary>
        /// Unknown is 1, distinct from None at 0, so a zero-initialised field reads as None, not
        /// Unknown.
        /// </summary>
        enOnOffSwitchState_Unknown = 1,
        enOnOffSwitchState_Off = 2,
        /// <summary>
        /// A switch moving from Off (2) towards On (4) reports 3 in between.
        /// </summary>
        enOnOffSwitchState_SwitchingOn = 3,
        enOnOffSwitchState_On = 4,
        /// <summary>
        /// Mirrors SwitchingOn for the opposite direction, between On (4) and the next state.
        /// </summary>
        enOnOffSwitchState_SwitchingOff = 5,
        enOnOffSwitchState_Error = 6,
        /// <summary>
        /// Highest value, 7; Error at 6 and Offline at 7 are separate codes, so checking only for
        /// Error misses Offline.
        /// </summary>
        enOnOffSwitchState_Offline = 7,
    }

    /// <summary>
    /// Two doubles with Pack=8 give offsets 0 and 8 and a total size of 16 bytes with no padding.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [global::System.Runtime.InteropServices.GuidAttribute("926FD5E7-6E14-46E8-A879-DFEA72703704")]
    public struct OverlayPoint
    {
        
        // Fields
        public double x;
        /// <summary>
        /// Second field at byte offset 8; sequential layout means swapping x and y would swap the
        /// values native code reads.
        /// </summary>
        public double y;
    }

    /// <summary>
    /// Success is 0 and every error is a negative code from -1 to -13, so result &lt; 0 separates
    /// failure from success. For example, E_CONFLICT is -3, which is below 0.
    /// </summary>
    public enum PLAError
    {
        
        // Fields
        E_OK = 0,
        /// <summary>
        /// First error code, -1; codes then decrease by one per member.
        /// </summary>
        E_ATTACH = -1,
        E_DETACH = -2,
        E_CONFLICT = -3,
        /// <summary>
        /// Distinct from E_ATTACH at -1, so a caller can tell an attach failure apart from a
        /// repeated attach.
        /// </summary>
        E_ALREADY_ATTACHED = -4,
        E_ALREADY_DETACHED = -5,
        E_INVALID_PLA_TYPE = -6,
        E_ACCESSORY_NOT_LOADED = -7,
        /// <summary>
        /// Holder errors span -8 to -10; E_HOLDER_LOADED and E_HOLDER_UNLOADED are separate codes
        /// for opposite states.
        /// </summary>
        E_INVALID_HOLDER = -8,
        E_HOLDER_LOADED = -9,
        E_HOLDER_UNLOADED = -10,
        /// <summary>
        /// The manual-mode codes -11 and -12 are adjacent but distinct values.
        /// </summary>
        E_MANUAL_MODE = -11,
        E_MANUAL_MODE_NOT_ALLOWED = -12,
        /// <summary>
        /// Lowest code in the enum, -13.
        /// </summary>
        E_NOT_FREE_LOADER = -13,
    }

    /// <summary>
    /// Codes 1 and 2 given explicitly to match the COM side's event numbering.
    /// </summary>
    public enum PLAEvents
    {
        
        // Fields
        event_OnPoletipAccessoryStateChanged = 1,
        /// <summary>
        /// Follows event_OnPoletipAccessoryStateChanged at 1 as a separate code, 2.
        /// </summary>
        event_OnPoletipAccessoryStatusChanged = 2,
    }

    [global::System.Runtime.InteropServices.GuidAttribute("D156494A-7BC5-4B04-B51B-2B92418E0323")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterAreaCalculationEvents\0\0")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class ParameterAreaCalculationClass : Rendario.XT.Instrument.gen.IParameterAreaCalculation, Rendario.XT.Instrument.gen.ParameterAreaCalculation, Rendario.XT.Instrument.gen.IParameterAreaCalculationEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Common.gen.enAccessType GetAccess();
        
        /// <summary>
        /// The BSTR returned by the COM object is converted to a string and freed by the
        /// marshaller.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual string GetName();
        
        /// <summary>
        /// Declared with the same name and no parameters as object.GetType, so it hides that
        /// method. Called on a variable typed as this class it returns enParameterType, while on a
        /// variable typed as object it still returns System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Common.gen.enParameterType GetType();
    }

    [global::System.Runtime.InteropServices.GuidAttribute("C07E18FD-3A3B-4498-88BE-3EAE6FA41E7D")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterAxesMask2Events\0\0")]
    public partial class ParameterAxesMask2Class : Rendario.XT.Instrument.gen.IParameterAxesMask2, Rendario.XT.Instrument.gen.ParameterAxesMask2, Rendario.XT.Instrument.gen.IParameterAxesMask2Events_Event
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public extern virtual int GetValue();
        
        /// <summary>
        /// The dispatch identifiers 1610743808 to 1610743811 run consecutively across GetValue,
        /// SetValue, GetMask and GetAxesValue in declaration order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public extern virtual void SetValue([global::System.Runtime.InteropServices.InAttribute()] int Value);
        
        /// <summary>
        /// Returns the mask as a raw int, like GetValue, with no enum typing it in this signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public extern virtual int GetMask();
        
        /// <summary>
        /// Answers for a single axis named by enAxisMaskType as a bool, whereas GetValue and
        /// GetMask return whole int values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public extern virtual bool GetAxesValue([global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Instrument.gen.enAxisMaskType Axis);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0719B5A4-A5DA-4222-85FB-75CE70E9FC1F")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterCircularScanDirectionEvents\0\0")]
    public partial class ParameterCircularScanDirectionClass : Rendario.XT.Instrument.gen.IParameterCircularScanDirection, Rendario.XT.Instrument.gen.ParameterCircularScanDirection, Rendario.XT.Instrument.gen.IParameterCircularScanDirectionEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Common.gen.enAccessType GetAccess();
        
        /// <summary>
        /// As in ParameterAreaCalculationClass, the BSTR result arrives as a managed string.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual string GetName();
        
        /// <summary>
        /// Also hides object.GetType. Through this class type it yields enParameterType; through
        /// object it yields System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Common.gen.enParameterType GetType();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5F90EC60-2E7B-4670-90BD-E81151DF1036")]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterCircularScanTypeEvents\0\0")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public partial class ParameterCircularScanTypeClass : Rendario.XT.Instrument.gen.IParameterCircularScanType, Rendario.XT.Instrument.gen.ParameterCircularScanType, Rendario.XT.Instrument.gen.IParameterCircularScanTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        // Methods
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Common.gen.enAccessType GetAccess();
        
        /// <summary>
        /// The BSTR is converted to a managed string and released by the marshaller.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual string GetName();
        
        /// <summary>
        /// Same hiding of object.GetType as in the other IParameter classes, so the static type of
        /// the variable decides which GetType runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual Rendario.XT.Common.gen.enParameterType GetType();
    }
}
