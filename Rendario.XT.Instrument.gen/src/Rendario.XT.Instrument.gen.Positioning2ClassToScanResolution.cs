/*
 * Declares the managed side of a COM automation server for an instrument: wrapper classes for
 * stage positioning, several detector types, retractable devices and stem state control, sample
 * control and reduced-area scan settings, plus the enums and sequential structs passed through
 * them. Each class marked ComImport with a Guid is created by the runtime as the COM object with
 * that CLSID. Every extern InternalCall member forwards straight into that object, so no body here
 * holds managed logic or state. Classes that name a ComSourceInterfaces list also implement an
 * _Event interface, through which managed handlers subscribe to the server's callbacks. The
 * structs and enums cross the interop boundary by field position and integer value, so their field
 * order and numbers must stay as they are.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPositioning2Events\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("3D90C7CB-51EB-4A91-ABF3-731D5348FF23")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class Positioning2Class : IPositioning2, Positioning2, IPositioning2Events_Event
    {
        /// <summary>
        /// GetState returns the server's state as a byte array and keeps no managed copy, so each
        /// call goes to the COM object again. The four dispatch IDs in this class are consecutive,
        /// and each has to match the server's dispatch table for late-bound callers; renumbering
        /// one would route calls to a different member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern byte[] GetState();

        /// <summary>
        /// Command sends a name as a BSTR together with a byte array and returns a byte array;
        /// nothing on the managed side checks the name or the bytes before they are marshaled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern byte[] Command([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsName, [System.Runtime.InteropServices.InAttribute()] byte[] inSA);

        /// <summary>
        /// Command2 is the all-string counterpart of Command: both inputs and the return value are
        /// marshaled as BSTRs, and the return attribute turns the native BSTR back into a managed
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Command2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string input);

        /// <summary>
        /// GetBinaryMessage takes an integer index and returns a byte array with no range check
        /// here. A failed HRESULT from the server surfaces to the caller as an exception, not as a
        /// null or empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern byte[] GetBinaryMessage([System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IDBPositioningEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("43D1753B-3D38-4100-8519-9455C09EA344")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class PositioningClass : IDBPositioning, Positioning, IDBPositioningEvents_Event
    {
        /// <summary>
        /// PositioningClass dispatch IDs run from 5 to 31 with gaps, and they have to agree with
        /// the server's type library. WaitUntilMoveReady blocks the calling thread for as long as
        /// the COM call lasts, because extern members return only when the server call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void WaitUntilMoveReady();

        /// <summary>
        /// With no MarshalAs on it, the bool Emergency crosses as COM's default VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void StopMoving([System.Runtime.InteropServices.InAttribute()] bool Emergency);

        /// <summary>
        /// Recover takes no arguments and returns nothing, so its only outcomes are returning
        /// normally or an exception raised from a failed HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Recover();

        /// <summary>
        /// AcknowledgeTouchAlarm has dispatch ID 8; no member declared in this class uses IDs 9 or
        /// 10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void AcknowledgeTouchAlarm();

        /// <summary>
        /// CallType defaults to enCallTypeSynchronous. C# bakes that default into each call site at
        /// compile time, so a caller that writes HomeAllAxes() keeps sending the synchronous value
        /// until it is recompiled, even if this default changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void HomeAllAxes([System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);

        /// <summary>
        /// AxesMask is a plain int and nothing here checks which bits are set; the mask goes to the
        /// server unchanged, with CallType again defaulting to synchronous.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void HomeAxes([System.Runtime.InteropServices.InAttribute()] int AxesMask, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);

        /// <summary>
        /// ImageTrackZ and the two methods after it share one shape: a single double Speed and no
        /// return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void ImageTrackZ([System.Runtime.InteropServices.InAttribute()] double Speed);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void ImageTrackRotation([System.Runtime.InteropServices.InAttribute()] double Speed);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void ImageTrackTilt([System.Runtime.InteropServices.InAttribute()] double Speed);

        /// <summary>
        /// RotateView is the only one of the tracking-style methods that also takes a CallType,
        /// defaulting to synchronous. Rotation and Relative pass through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void RotateView([System.Runtime.InteropServices.InAttribute()] double Rotation, [System.Runtime.InteropServices.InAttribute()] bool Relative, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);

        /// <summary>
        /// MoveReference and RecalculateAlignment below take no arguments, so their whole effect
        /// lies on the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void MoveReference();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void RecalculateAlignment();

        /// <summary>
        /// GetUserAlignment delivers its result through an out parameter instead of a return value,
        /// so the caller reads CurrAlign after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GetUserAlignment(out Rendario.XT.Instrument.gen.PosUserAlignment CurrAlign);

        /// <summary>
        /// get_Coincidence and set_Coincidence are SpecialName accessor methods sharing dispatch ID
        /// 18, which is how a COM property with a getter and a putter is expressed. The two must
        /// keep the same ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern Rendario.XT.Instrument.gen.Position get_Coincidence();

        /// <summary>
        /// set_Coincidence takes the Position by ref but marks it In, which tells the marshaler the
        /// argument is input-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void set_Coincidence([System.Runtime.InteropServices.InAttribute()] ref Rendario.XT.Instrument.gen.Position Coincidence);

        /// <summary>
        /// LockPositioning and UnlockPositioning take no arguments. Nothing in this wrapper counts
        /// or pairs them, so any balance between the two calls is kept by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void LockPositioning();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void UnlockPositioning();

        /// <summary>
        /// LoadZTiltMapData passes the file name as a BSTR; the managed side does not check or open
        /// the path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void LoadZTiltMapData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZTiltMapFile);

        /// <summary>
        /// RegisterStageLockClient sends a LockString and receives a uint ClientId through an out
        /// parameter. SetStageLock takes a uint ClientId, so a caller registers first to obtain the
        /// value it passes there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void RegisterStageLockClient([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string LockString, out uint ClientId);

        /// <summary>
        /// LockStatus is a plain int with no enum to limit it, and it is passed on as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void SetStageLock([System.Runtime.InteropServices.InAttribute()] uint ClientId, [System.Runtime.InteropServices.InAttribute()] int LockStatus);

        /// <summary>
        /// GetStageLockStatus returns two out values: an int LockStatus of the same type
        /// SetStageLock accepts, and a LockString marshaled back from a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern void GetStageLockStatus(out int LockStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string LockString);

        /// <summary>
        /// Unlike HomeAllAxes, this method gives CallType no default, so every caller has to pass
        /// it explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern void HomeAllAxesExceptRotation([System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType);

        /// <summary>
        /// GetActiveStageMapFileName and GetActiveRotationMapFileName below each return one BSTR
        /// through an out parameter, which the marshaler turns into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void GetActiveStageMapFileName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ActiveStageMapFileName);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern void GetActiveRotationMapFileName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ActiveRotationMapFileName);
    }
    
    /// <summary>
    /// PostLoadActionSetup has three consecutive values, 0 to 2. The numbers, not the names, are
    /// what crosses the interop boundary, so they must not be renumbered.
    /// </summary>
    public enum PostLoadActionSetup
    {
        
        PostLoadActionSetup_No = 0,
        
        PostLoadActionSetup_Yes = 1,
        
        PostLoadActionSetup_UserSelection = 2,
    }
    
    /// <summary>
    /// PostLoadActions uses 0 for none and one distinct bit for each action (1, 2, 4, 8, 16), so
    /// actions can be combined with bitwise OR. For example, SwitchBeamsOn | MoveToDefaultPosition
    /// is 3, and adding MoveToFirstPositionInFile makes 19. The enum has no Flags attribute, so
    /// ToString on a combined value prints the number rather than the names.
    /// </summary>
    public enum PostLoadActions
    {
        
        PostLoadActions_PostLoadNone = 0,
        
        PostLoadActions_PostLoadSwitchBeamsOn = 1,
        
        PostLoadActions_PostLoadMoveToDefaultPosition = 2,
        
        PostLoadActions_PostLoadMoveToDefaultEucentricZ = 4,
        
        PostLoadActions_PostLoadMoveToDefaultOrientation = 8,
        
        PostLoadActions_PostLoadMoveToFirstPositionInFile = 16,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("941FBF5B-CA08-44E9-81E8-F897CDCE9FBD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class QuadBSDClass : IQuadBSD, QuadBSD, IDetectorEvents_Event, IQuadBSD2, ISegmentedDetector, ISegmentedDetector2, IDetector
    {
        /// <summary>
        /// SetChannelsSettings, under dispatch ID 26, sends its int array as a native LPArray
        /// instead of using the default array marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void SetChannelsSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=6)] int[] ChannelCombination);
        
        /// <summary>
        /// A, b, C and D are explicit IQuadBSD2 implementations. They are reachable only through a
        /// reference typed as IQuadBSD2, not through a QuadBSDClass variable. Each getter returns
        /// its Segment as a COM interface pointer that the runtime wraps.
        /// </summary>
        extern Rendario.XT.Instrument.gen.Segment IQuadBSD2.A
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The lower-case b is the IQuadBSD2 member name as declared; an explicit implementation
        /// must match that name exactly.
        /// </summary>
        extern Rendario.XT.Instrument.gen.Segment IQuadBSD2.b
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        extern Rendario.XT.Instrument.gen.Segment IQuadBSD2.C
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        extern Rendario.XT.Instrument.gen.Segment IQuadBSD2.D
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// SetSegmentsSettings and the three segment transaction methods carry no DispIdAttribute,
        /// unlike SetChannelsSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSegmentsSettings([System.Runtime.InteropServices.InAttribute()] int[] SegmentsSetting);

        /// <summary>
        /// BeginSegmentTransaction, CommitSegmentTransaction and RollbackSegmentTransaction take no
        /// arguments and keep no managed state, so whatever they track between calls lives in the
        /// COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginSegmentTransaction();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CommitSegmentTransaction();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RollbackSegmentTransaction();
    }
    
    /// <summary>
    /// The sequential layout with 8-byte packing holds four doubles, 32 bytes in all, in the order
    /// Top, Left, Bottom, Right.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct ReducedAreaRect
    {
        
        public double Top;
        
        public double Left;
        
        public double Bottom;
        
        public double Right;
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A961353C-E7D9-497B-BD25-FBC9656A4973")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IReducedAreaSettingsEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class ReducedAreaSettingsClass : IReducedAreaSettings, ReducedAreaSettings, IReducedAreaSettingsEvents_Event
    {
        /// <summary>
        /// GetResolution returns Width, Height and Depth as three out ints, the same triple that
        /// ScanResolution holds. SetResolution, under dispatch ID 5, takes them in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void GetResolution(out int Width, out int Height, out int Depth);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void SetResolution([System.Runtime.InteropServices.InAttribute()] int Width, [System.Runtime.InteropServices.InAttribute()] int Height, [System.Runtime.InteropServices.InAttribute()] int Depth);

        /// <summary>
        /// GetPosition and SetPosition order the edges Left, Right, Top, Bottom, unlike
        /// ReducedAreaRect. All four are doubles, so passing them in the struct's field order would
        /// swap edges with no compiler error; assign them by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void GetPosition(out double Left, out double Right, out double Top, out double Bottom);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void SetPosition([System.Runtime.InteropServices.InAttribute()] double Left, [System.Runtime.InteropServices.InAttribute()] double Right, [System.Runtime.InteropServices.InAttribute()] double Top, [System.Runtime.InteropServices.InAttribute()] double Bottom);
    }
    
    /// <summary>
    /// The two values 0 and 1 reach the server as plain integers.
    /// </summary>
    public enum RestricitonGeometryType
    {
        
        HyperCube = 0,
        
        HyperCylinder = 1,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IRetractableDetectorEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("E6D6FF58-9510-4A2B-ABE2-6A5D92C58783")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RetractableDetectorClass : IRetractableDetector, RetractableDetector, IRetractableDetectorEvents_Event, IRetractableDetector2
    {
        /// <summary>
        /// Insert and Retract take no arguments and return nothing. RetractableDetectorClass adds
        /// GetConnected, which returns an enDetectorType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Retract();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern enDetectorType GetConnected();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IRetractableDeviceEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("58D4BF83-B89E-415F-9B0D-A31E740F7566")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RetractableDeviceClass : IRetractableDevice, RetractableDevice, IRetractableDeviceEvents_Event
    {
        /// <summary>
        /// RetractableDeviceClass declares the same Insert and Retract as RetractableDetectorClass,
        /// but no GetConnected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Retract();
    }
    
    /// <summary>
    /// RetractableDeviceState numbers its six states 0 to 5. C# lets any int be cast to an enum, so
    /// a variable of this type can hold a value outside that range, and a switch over it needs a
    /// default branch.
    /// </summary>
    public enum RetractableDeviceState
    {
        
        enRetractableDeviceState_Unavailable = 0,
        
        enRetractableDeviceState_Retracted = 1,
        
        enRetractableDeviceState_Inserting = 2,
        
        enRetractableDeviceState_Inserted = 3,
        
        enRetractableDeviceState_Retracting = 4,
        
        enRetractableDeviceState_Error = 5,
    }
    
    /// <summary>
    /// RetractableDevicesClass names no ComSourceInterfaces and is not partial, so it exposes no
    /// events, and GetPorts is its only declared member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0C570132-7E0A-11EE-B962-0242AC120002")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RetractableDevicesClass : IRetractableDevices, RetractableDevices
    {
        /// <summary>
        /// GetPorts sends the element type as a BSTR and returns a managed string array that the
        /// marshaler builds from the server's result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] GetPorts([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string elementType);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IRetractableStateControlEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("6892F1DC-7972-41C7-8A7D-62F4A43085C0")]
    public partial class RetractableStemStateControlClass : IRetractableStemStateControl, RetractableStemStateControl, IRetractableStateControlEvents_Event
    {
        /// <summary>
        /// SetTargetValue takes an enRetractableStemState and a CallType that defaults to
        /// synchronous, like the homing calls of PositioningClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetTargetValue([System.Runtime.InteropServices.InAttribute()] enRetractableStemState State, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);
    }
    
    /// <summary>
    /// RotationDeviationOnTiltAxisClass exposes events but declares only ReloadConfiguration, which
    /// takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("50FA8BF6-63A6-4F97-A5C7-A8527D667ED6")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IRotationDeviationOnTiltAxisEvents\0\0")]
    public class RotationDeviationOnTiltAxisClass : IRotationDeviationOnTiltAxis, RotationDeviationOnTiltAxis, IRotationDeviationOnTiltAxisEvents_Event
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReloadConfiguration();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3017E8EC-3649-446C-A89F-FA44448CF5F3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    public partial class SEDClass : ISED, SED, IDetectorEvents_Event, IDetector
    {
        /// <summary>
        /// ScintillatorVoltage and GridVoltage return no numbers. Each hands back a
        /// ControlItemFloat through an out parameter, marshaled as a COM interface pointer that the
        /// runtime wraps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void ScintillatorVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Scintillator);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void GridVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Grid);

        /// <summary>
        /// DefaultGridVoltage returns a plain double through its out parameter, unlike the control
        /// object that GridVoltage returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void DefaultGridVoltage(out double DefaultGrid);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("3F2F05C0-E053-42FC-BBB4-F4A0BA8783DC")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class SICDClass : ISICD, SICD, IDetectorEvents_Event, IDetector
    {
        /// <summary>
        /// SICDClass uses dispatch IDs 20 and 21 for GridVoltage and DefaultGridVoltage, while
        /// SEDClass uses 21 and 22 for the same names. Each class's IDs belong to its own interface
        /// and cannot be copied between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GridVoltage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Grid);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void DefaultGridVoltage(out double DefaultGridVoltage);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("1B0D839F-8D03-4411-BF37-5390D6D05E38")]
    public partial class STEM3Class : ISTEM3, STEM3, IDetectorEvents_Event, ISTEM3_2, ISegmentedDetector, ISegmentedDetector2, IDetector
    {
        /// <summary>
        /// BF and DF are explicit ISTEM3_2 members, reachable only through an ISTEM3_2 reference.
        /// Each returns a Segment as a wrapped COM interface.
        /// </summary>
        extern Rendario.XT.Instrument.gen.Segment ISTEM3_2.BF
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        extern Rendario.XT.Instrument.gen.Segment ISTEM3_2.DF
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The indexer is also an explicit ISTEM3_2 member, and it passes segmentId to the server
        /// without any range check on the managed side.
        /// </summary>
        extern Rendario.XT.Instrument.gen.Segment ISTEM3_2.this[[System.Runtime.InteropServices.InAttribute()] int segmentId]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// GetAnnularSegmentsSettings returns a bool array and SetAnnularSegmentsSettings takes
        /// one; GetAnnularSegmentsConfigurable returns a single bool alongside them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool[] GetAnnularSegmentsSettings();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAnnularSegmentsSettings([System.Runtime.InteropServices.InAttribute()] bool[] SegmentsSetting);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetAnnularSegmentsConfigurable();

        /// <summary>
        /// STEM3Class repeats the three segment transaction methods of QuadBSDClass with the same
        /// empty signatures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginSegmentTransaction();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CommitSegmentTransaction();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RollbackSegmentTransaction();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ISampleControl2Events\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("B387C01F-D684-4F03-A929-F496D92452C3")]
    public partial class SampleControl2Class : ISampleControl2, SampleControl2, ISampleControl2Events_Event
    {
        /// <summary>
        /// SampleControl2Class mirrors SampleControlClass, except that its GetSampleInfo needs a
        /// holderId as well as a sampleID and returns ISampleInfo2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sampleName);

        /// <summary>
        /// GetSamplesOnPosition takes a MaskedCoordinates marked In and returns the matching names
        /// as a string array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] GetSamplesOnPosition([System.Runtime.InteropServices.InAttribute()] MaskedCoordinates rawPosition);
        
        /// <summary>
        /// Both ids go to the server as BSTRs. The result is marshaled as a COM interface, so the
        /// caller receives a runtime-callable wrapper rather than a copied value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.XT.Instrument.gen.ISampleInfo2 GetSampleInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string holderId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sampleID);

        /// <summary>
        /// SetSampleAllowed sends a sample ID and a bool; nothing here checks the ID before the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSampleAllowed([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sampleID, [System.Runtime.InteropServices.InAttribute()] bool Allowed);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ISampleControlEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("79E6BB49-239C-4F4E-B3D2-CBCB32CFF371")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class SampleControlClass : ISampleControl, SampleControl, ISampleControlEvents_Event
    {
        /// <summary>
        /// SetSample passes the name as a BSTR, with the same signature as
        /// SampleControl2Class.SetSample.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sampleName);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] GetSamplesOnPosition([System.Runtime.InteropServices.InAttribute()] MaskedCoordinates rawPosition);
        
        /// <summary>
        /// This GetSampleInfo looks up by sampleID alone and returns the older ISampleInfo
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Rendario.XT.Instrument.gen.ISampleInfo GetSampleInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sampleID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSampleAllowed([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sampleID, [System.Runtime.InteropServices.InAttribute()] bool Allowed);
    }
    
    /// <summary>
    /// The four directions are numbered 0 to 3 in the order Down, Left, Up, Right, so adding 1
    /// modulo 4 steps through them in that order. For example, Up (2) plus 1 is Right (3), and
    /// Right plus 1 wraps to Down (0).
    /// </summary>
    public enum SampleLoadOrientation
    {
        
        Down = 0,
        
        Left = 1,
        
        Up = 2,
        
        Right = 3,
    }
    
    /// <summary>
    /// The two types use bits 1 and 2, so a value holding both is 3; the value 0 has no name here.
    /// </summary>
    public enum SamplePositionTypeMask
    {
        
        GenericSamplePositionType = 1,
        
        DetailSamplePositionType = 2,
    }
    
    /// <summary>
    /// SampleTrackingType runs from 0 for none to 2, and its values cross as plain integers.
    /// </summary>
    public enum SampleTrackingType
    {
        
        SampleTracking_None = 0,
        
        SampleTracking_Wafer = 1,
        
        SampleTracking_Lamela = 2,
    }
    
    /// <summary>
    /// ScanAlignmentIndexType numbers its four kinds 0 to 3 in declaration order.
    /// </summary>
    public enum ScanAlignmentIndexType
    {
        
        enScanAlignmentReference = 0,
        
        enScanAlignmentOpticsIndex = 1,
        
        enScanAlignmentAcquisitionTime = 2,
        
        enScanAlignmentDwellTime = 3,
    }
    
    /// <summary>
    /// ScanResolution is three ints in sequential order with 4-byte packing, 12 bytes with no
    /// padding. It holds the same Width, Height, Depth triple that
    /// ReducedAreaSettingsClass.GetResolution returns.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct ScanResolution
    {
        
        public int Width;
        
        public int Height;
        
        public int Depth;
    }
}
