/*
 * Declares value types shared with a COM instrument server: enums with explicit integer values and
 * one packed struct. It also declares a set of ComImport classes that stand for COM coclasses.
 * Every member of these classes is extern with InternalCall and has no managed body, so the
 * runtime forwards each call to the underlying COM object, marshals arguments as the attributes
 * say, and turns a failing HRESULT into an exception. Classes carrying ComSourceInterfaces expose
 * that source interface's events as .NET events through the listed _Event interface. No managed
 * state is kept, so the shown code imposes no call order of its own.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Rendario.XT.Common.gen;
    using Rendario.Imaging.gen;

    /// <summary>
    /// The only member has value 1, so default(SimultaneousPortsEvent), which is 0, matches no
    /// named member; code that switches on this enum should handle an unnamed value.
    /// </summary>
    public enum SimultaneousPortsEvent {
        
        SimultaneousPortsEventGasApplicationsChanged = 1,
    }

    /// <summary>
    /// Values run consecutively from 0 to 2; casting any int outside that range still succeeds and
    /// yields an unnamed value rather than an error.
    /// </summary>
    public enum SlicerAxisEvents {
        
        event_SlicerAxis_StateChanged = 0,
        
        event_SlicerAxis_PositionChanged = 1,
        
        event_SlicerAxis_ControllabilityChanged = 2,
    }

    /// <summary>
    /// Values run from 0 to 3, and default(SlicerAxisState) is SlicerAxisState_Uninitialized, so a
    /// field of this type that was never assigned reads as uninitialized.
    /// </summary>
    public enum SlicerAxisState {
        
        SlicerAxisState_Uninitialized = 0,
        
        SlicerAxisState_Ready = 1,
        
        SlicerAxisState_Moving = 2,
        
        SlicerAxisState_Error = 3,
    }

    /// <summary>
    /// With sequential layout and 8-byte packing, ID takes offsets 0 to 3, four bytes of padding
    /// follow so that Value starts at offset 8, and the struct is 16 bytes in total; reordering,
    /// resizing or adding fields changes those offsets, which must match the layout the COM side
    /// expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("A8E0BCF2-9F6B-4E56-997F-E6C346228F37")]
    public struct SlicerKnifeMoveVelocity {
        
        public int ID;
        
        public double Value;
    }
    
    /// <summary>
    /// Default is 0, so an unset variable of this type means SlicerKnifeMoveVelocityType_Default.
    /// </summary>
    public enum SlicerKnifeMoveVelocityType {
        
        SlicerKnifeMoveVelocityType_Default = 0,
        
        SlicerKnifeMoveVelocityType_Custom = 1,
    }

    /// <summary>
    /// Five device kinds numbered 0 to 4; an uninitialized value reads as
    /// SpecimenExchangeDevice_Loadlock.
    /// </summary>
    public enum SpecimenExchangeDeviceType {
        
        SpecimenExchangeDevice_Loadlock = 0,
        
        SpecimenExchangeDevice_WaferLoadlock = 1,
        
        SpecimenExchangeDevice_ManualLoader = 2,
        
        SpecimenExchangeDevice_ManualExchange = 3,
        
        SpecimenExchangeDevice_AutoLoader = 4,
    }

    /// <summary>
    /// Zero is the unknown case, so default(SpecimenExchangeSamplePresent) reports presence as
    /// unknown rather than as clamped or unclamped.
    /// </summary>
    public enum SpecimenExchangeSamplePresent {
        
        SpecimenExchangeSamplePresent_PresentUnknown = 0,
        
        SpecimenExchangeSamplePresent_PresentClamped = 1,
        
        SpecimenExchangeSamplePresent_PresentUnclamped = 2,
    }

    /// <summary>
    /// Three service states, 0 to 2, with Off as the zero default.
    /// </summary>
    public enum SpecimenExchangeServiceState {
        
        SpecimenExchangeServiceState_Off = 0,
        
        SpecimenExchangeServiceState_On = 1,
        
        SpecimenExchangeServiceState_Align = 2,
    }

    /// <summary>
    /// Seven states, 0 to 6; 0 is SpecimenExchangeState_ManualLoading rather than a neutral value,
    /// so an unassigned variable of this type reads as manual loading.
    /// </summary>
    public enum SpecimenExchangeState {
        
        SpecimenExchangeState_ManualLoading = 0,
        
        SpecimenExchangeState_Busy = 1,
        
        SpecimenExchangeState_ReadyForPostLoadActions = 2,
        
        SpecimenExchangeState_Available = 3,
        
        SpecimenExchangeState_Unavailable = 4,
        
        SpecimenExchangeState_Error = 5,
        
        SpecimenExchangeState_Service = 6,
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.Scanning
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IScanningEvents\0\0")]
    [Guid("A609E001-83D3-4F5B-B393-96E8A32C880F")]
    [ComImport()]
    public partial class ScanningClass : IScanning, Scanning, IScanningEvents_Event {
        
        // Methods
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetResolution(out int Width, out int Height, out int Depth);
        
        /// <summary>
        /// Arguments are [In] only, so nothing is copied back; the Width, Height, Depth order
        /// matches GetResolution's out parameters, so values read there can be passed straight back
        /// here.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetResolution(
            [In()] int Width, 
            [In()] int Height, 
            [In()] int Depth);
        
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized property, which C# can only call
        /// as a method; every call passes Width, Height and DwellTime again, and no result is
        /// cached on the managed side.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern double get_CalculatedFrameTime(
            [In()] int Width, 
            [In()] int Height, 
            [In()] double DwellTime);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure reaches the caller only as the
        /// exception raised from the failing HRESULT.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RestartScan();

        /// <summary>
        /// Adds LineIntegration and MainsLock to the frame-time arguments; in COM interop a bool
        /// parameter marshals by default as VARIANT_BOOL, where true is sent as -1.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern double get_CalculatedLineTime2([In()] int Width, [In()] int Height, [In()] double DwellTime, 
            [In()] int LineIntegration, [In()] bool MainsLock);

        /// <summary>
        /// Takes the same five arguments in the same order as get_CalculatedLineTime2, so a caller
        /// can evaluate line and frame time from one argument set.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern double get_CalculatedFrameTime2([In()] int Width,
            [In()] int Height, [In()] double DwellTime, [In()] int LineIntegration,
            [In()] bool MainsLock);

        /// <summary>
        /// Keeps Width, Height, DwellTime and LineIntegration but drops MainsLock and appends four
        /// RA doubles in left, right, top, bottom order; swapping two of those same-typed doubles
        /// still compiles, so argument order needs care.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_MaximalScanInterlacingParameterValue([In()] int Width, [In()] int Height, [In()] double DwellTime, [In()] int LineIntegration, [In()] double RALeft, [In()] double RARight, [In()] double RATop, [In()] double RABottom);

        /// <summary>
        /// Sends seven settings in one call; Width, Height and Depth follow the SetResolution
        /// order, and DwellTime and LineIntegration follow the calculation getters, so values used
        /// with get_CalculatedFrameTime2 and get_MaximalScanInterlacingParameterValue can be passed
        /// here unchanged.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyParameterSet(
            [In()] int Width, 
            [In()] int Height, 
            [In()] int Depth, 
            [In()] double DwellTime, 
            [In()] int LineIntegration, 
            [In()] int ScanInterlacing, 
            [In()] bool MainsLock);

        /// <summary>
        /// Three doubles followed by three ints; the order is mirrored by GetRasterDefinition, so a
        /// definition read there round-trips one-for-one.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRasterDefinition([In()] double ScanWidth, 
            [In()] double ScanOffsetX, [In()] double ScanOffsetY, 
            [In()] int ImageWidth, [In()] int ImageHeight, 
            [In()] int ImageDepth);

        /// <summary>
        /// Every result comes back through an out parameter in the same order SetRasterDefinition
        /// takes them; if the call throws, none of the outputs can be read.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRasterDefinition(out double ScanWidth,
            out double ScanOffsetX, out double ScanOffsetY,
            out int ImageWidth, out int ImageHeight,
            out int ImageDepth);
    }

    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.Segments
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FECE124D-511C-4BBF-B90F-CB690DE31B9C")]
    [ComImport()]
    public class SegmentsClass : ISegments, Segments, System.Collections.IEnumerable {
        
        // Methods
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.Session
    /// </summary>
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISessionEvents\0\0")]
    [Guid("753C6337-699D-4C2E-84E0-C0AFE8C0C581")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public partial class SessionClass : ISession, Session, ISessionEvents_Event {
        
        // Methods
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Login([In(), MarshalAs(UnmanagedType.BStr)] string UserName, [In(), MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Takes no arguments; any failure surfaces only as an exception.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Logout();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartSession();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopSession();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Join();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disjoin();
        
        /// <summary>
        /// Description is marshaled as a BSTR; a null string is passed as a null BSTR, and the COM
        /// object decides whether that is accepted.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LockInstrument([In(), MarshalAs(UnmanagedType.BStr)] string Description);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockInstrument();

        /// <summary>
        /// Both results arrive as plain 32-bit ints through out parameters, and their encoding is
        /// set by the COM side.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryStartupNotifyServer(out int serverIP, out int serverPort);

        /// <summary>
        /// A 64-bit cookie travels as two ints: for 0x0000000100000002 the low DWord is 2 and the
        /// high DWord is 1, and it is rebuilt as ((long)high &lt;&lt; 32) | (uint)low, where the
        /// uint cast keeps a negative low half from sign-extending over the high bits.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NotifyClientStartup(
            [In()] int clientNetworkCookieLowDWord, [In()] int clientNetworkCookieHighDWord,
            [In(), MarshalAs(UnmanagedType.BStr)] string clientProcessName, [In(), MarshalAs(UnmanagedType.BStr)] string clientRemoteMachineName);

        /// <summary>
        /// Takes no arguments, unlike NotifyClientStartup, so no identifying data is passed with
        /// it.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NotifyClientStop();
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SidewinderLensMode
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISidewinderLensModeControlEvents\0\0")]
    [Guid("792DDCC6-A8A0-45A0-A8D0-9AE85D0729E4")]
    [ComImport()]
    public partial class SidewinderLensModeClass : ISidewinderLensModeControl, SidewinderLensMode, ISidewinderLensModeControlEvents_Event, _ISidewinderLensModeControlTest {
        
        // Methods
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTargetValue([In()] enSidewinderLensMode State, [In()] enCallType CallType = enCallType.enCallTypeSynchronous);
        
        /// <summary>
        /// Carries no DispId attribute, so this declaration pins no dispatch id for late-bound
        /// callers; calls through the class still go to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([In()] enSidewinderLensMode State);
        
        /// <summary>
        /// The returned BSTR is converted to a managed string by the marshaler, which also frees
        /// the native string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string StateName([In()] enSidewinderLensMode State);
        
        /// <summary>
        /// Takes a name rather than an enum value, so a misspelled name is rejected, if at all,
        /// only by the COM object at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStateByName([In(), MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Pairs a state with a bool flag marshaled as VARIANT_BOOL; one call changes one state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStateAllowed([In()] enSidewinderLensMode State, [In()] bool Allowed);
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SightPosition2
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISightPositionEvents\0\0")]
    [Guid("63621992-337D-403B-9B12-0E9BC40C386F")]
    [ComImport()]
    public partial class SightPosition2Class : ISightPosition2, SightPosition2, ISightPositionEvents_Event {
        
        // Methods
        [DispId(1610678272)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveToSightPositionWithTargetPosition([In()] enSightPosition targetSightPosition, [In()] ref Position Target, [In(), MarshalAs(UnmanagedType.Interface)] ISightPositionMoveStrategy strategy);
        
        /// <summary>
        /// Takes exactly the arguments of MoveToSightPositionWithTargetPosition, so the same move
        /// can be tested first; the answer comes back as an int, not a bool.
        /// </summary>
        [DispId(1610678273)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsMoveToSightPositionWithTargetPositionAllowed([In()] enSightPosition targetSightPosition, [In()] ref Position Target, [In(), MarshalAs(UnmanagedType.Interface)] ISightPositionMoveStrategy strategy);
        
        /// <summary>
        /// The result is marshaled as an interface pointer of the same type the two methods above
        /// take as strategy, so it can be passed to them directly.
        /// </summary>
        [DispId(1610678274)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISightPositionMoveStrategy CreateDefaultSightPositionMoveStrategy();
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SightPosition
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISightPositionEvents\0\0")]
    [Guid("C0F30F8C-2AF9-4472-A5B7-B0DD6805A312")]
    [ComImport()]
    public partial class SightPositionClass : ISightPosition, SightPosition, ISightPositionEvents_Event {
        
        // Methods
        [DispId(1610678275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentSightPositionWithoutMove([In()] enSightPosition newSightPosition);
        
        /// <summary>
        /// Takes only the new sight position, with no target position or strategy argument.
        /// </summary>
        [DispId(1610678276)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveToSightPosition([In()] enSightPosition targetSightPosition);
        
        /// <summary>
        /// Same name as the Stop methods on the slicer classes, but declared with its own dispatch
        /// id on this class.
        /// </summary>
        [DispId(1610678277)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Takes the single argument MoveToSightPosition takes, so that exact move can be tested
        /// first; the result is an int.
        /// </summary>
        [DispId(1610678278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsMoveToSightPositionAllowed([In()] enSightPosition targetSightPosition);
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SlicerFeed
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISlicerAxisEvents\0\0")]
    [Guid("D3F099E7-A5E8-41C7-84E8-6020D9D6CD8E")]
    [ComImport()]
    public partial class SlicerFeedClass : ISlicerFeed, SlicerFeed, ISlicerAxisEvents_Event {
        
        // Methods
        [DispId(1610678273)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Home();
        
        /// <summary>
        /// SlicerFeedClass and SlicerKnifeClass declare Home, Stop, PositionLimits, VelocityLimits
        /// and StartJogging with identical dispatch ids, so code holding either object can call
        /// these five in the same way.
        /// </summary>
        [DispId(1610678274)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Both limits arrive through out parameters; a requested position can be checked against
        /// minPosition and maxPosition before Move is called.
        /// </summary>
        [DispId(1610678275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PositionLimits(out double minPosition, out double maxPosition);
        
        /// <summary>
        /// Returns the velocity range through two out doubles, against which a StartJogging
        /// velocity can be checked.
        /// </summary>
        [DispId(1610678277)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void VelocityLimits(out double minVelocity, out double maxVelocity);
        
        /// <summary>
        /// Takes one velocity value and returns at once from the managed view; Stop is the shown
        /// call with no arguments on the same axis.
        /// </summary>
        [DispId(1610678278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartJogging([In()] double joggingVelocity);
        
        /// <summary>
        /// Takes only a target position, whereas the knife's Move also requires a strategy
        /// argument.
        /// </summary>
        [DispId(1610678279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Move([In()] double Position);
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SlicerKnife
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISlicerAxisEvents\0\0")]
    [Guid("B2985E05-E71E-4328-B3E3-2524547412ED")]
    [ComImport()]
    public partial class SlicerKnifeClass : ISlicerKnife, SlicerKnife, ISlicerAxisEvents_Event {
        
        // Methods
        [DispId(1610678273)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Home();
        
        [DispId(1610678274)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        [DispId(1610678275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PositionLimits(out double minPosition, out double maxPosition);
        
        [DispId(1610678277)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void VelocityLimits(out double minVelocity, out double maxVelocity);
        
        [DispId(1610678278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartJogging([In()] double joggingVelocity);
        
        /// <summary>
        /// The strategy is marshaled as an interface pointer; passing null sends a null pointer,
        /// and whether that is accepted is up to the COM object.
        /// </summary>
        [DispId(1610678279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Move([In()] double Position, [In(), MarshalAs(UnmanagedType.Interface)] ISlicerKnifeMoveStrategy strategy);
    }

    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SlicerStateControl
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISlicerStateControlEvents\0\0")]
    [Guid("BDE40AD4-61D9-4380-9ACC-958538418EBE")]
    [ComImport()]
    public partial class SlicerStateControlClass : ISlicerStateControl, SlicerStateControl, ISlicerStateControlEvents_Event {
        
        // Methods
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTargetValue([In()] enSlicerControllerState State, [In()] enCallType CallType = enCallType.enCallTypeSynchronous);
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SmartGrabFrameAction
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Common.gen.IActionEvents, Rendario.XT.Common.gen, Version=37.0.0.28248, Culture=neutral, PublicKeyToken=null\0\0")]
    [Guid("EB3DB580-5150-416D-885F-77691794460F")]
    [ComImport()]
    public partial class SmartGrabFrameActionClass : ISmartGrabFrameAction, SmartGrabFrameAction, IActionEvents_Event, Rendario.XT.Common.gen.IAction {
        
        // Methods
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start([In()] enCallType CallType);
        
        /// <summary>
        /// Explicit IAction implementation reached only through an IAction-typed reference; the
        /// public Start above serves calls made through the class, and both forward to the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Rendario.XT.Common.gen.IAction.Start([In()] enCallType CallType);

        /// <summary>
        /// Takes eleven settings: the image size and depth, DwellTime, FrameCount, LineIntegration
        /// and ScanInterlacing, then four bools, each marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartSmartFrameIntegration([In()] int ImageWidth, [In()] int ImageHeight, [In()] int ImageDepth, [In()] double DwellTime, [In()] int FrameCount, [In()] int LineIntegration, [In()] int ScanInterlacing, [In()] bool DriftCorrected, [In()] bool ContinuousScan, [In()] bool IsHDR, [In()] bool SFIAutoterminated);

        /// <summary>
        /// Takes the same eleven arguments in the same order as StartSmartFrameIntegration plus an
        /// out Hint string, so one argument set can be checked first and then started.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AreSmartFrameIntegrationParametersValid([In()] int ImageWidth, [In()] int ImageHeight, [In()] int ImageDepth, [In()] double DwellTime, [In()] int FrameCount, [In()] int LineIntegration, [In()] int ScanInterlacing, [In()] bool DriftCorrected, [In()] bool ContinuousScan, [In()] bool IsHDR, [In()] bool SFIAutoterminated, [Out, MarshalAs(UnmanagedType.BStr)] out string Hint);
        
        /// <summary>
        /// Abort and Cancel each have a public form and an IAction form; both route to the COM
        /// object.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        
        /// <summary>
        /// Reached only when the object is used through IAction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Rendario.XT.Common.gen.IAction.Abort();

        /// <summary>
        /// Public counterpart of the explicit IAction.Cancel below.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();
        
        /// <summary>
        /// Reached only through an IAction reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Rendario.XT.Common.gen.IAction.Cancel();
        
        /// <summary>
        /// Read-only IAction flag, visible only through an IAction reference because the
        /// implementation is explicit.
        /// </summary>
        extern bool Rendario.XT.Common.gen.IAction.IsStartable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like IsStartable, readable only through IAction.
        /// </summary>
        extern bool Rendario.XT.Common.gen.IAction.IsCancellable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        extern bool Rendario.XT.Common.gen.IAction.IsAbortable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Action name returned as a BSTR and converted to a managed string by the marshaler.
        /// </summary>
        extern string Rendario.XT.Common.gen.IAction.Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Current action state as the Common enActionState enum, read through IAction.
        /// </summary>
        extern Rendario.XT.Common.gen.enActionState Rendario.XT.Common.gen.IAction.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Returned as an interface pointer, so each read asks the COM object rather than a managed
        /// copy.
        /// </summary>
        extern Rendario.XT.Common.gen.Conditions Rendario.XT.Common.gen.IAction.Conditions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parameters object obtained the same way as Conditions, as an interface pointer.
        /// </summary>
        extern Rendario.XT.Common.gen.Parameters Rendario.XT.Common.gen.IAction.Parameters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both timing values are doubles with no unit stated in the shown code.
        /// </summary>
        extern double Rendario.XT.Common.gen.IAction.TimeOutTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        extern double Rendario.XT.Common.gen.IAction.ExpectedExecutionTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Progress is an int read on demand from the COM object.
        /// </summary>
        extern int Rendario.XT.Common.gen.IAction.Progress { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Set-only property: a value written here cannot be read back through IAction.
        /// </summary>
        extern int Rendario.XT.Common.gen.IAction.MaximumEventsPerSecond { [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
    }
    
    /// <summary>
    /// Implements Rendario.XT.Instrument.gen.SpecimenExchange
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISpecimenExchangeEvents\0\0")]
    [Guid("396FC4BD-78EA-4CAB-B114-D42375E4EBC1")]
    [ComImport()]
    public partial class SpecimenExchangeClass : ISpecimenExchange, SpecimenExchange, ISpecimenExchangeEvents_Event {
        
        // Methods
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExecutePostLoadActions();
    }
}
