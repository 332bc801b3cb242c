/*
 * Declares the managed side of a COM type library for an instrument. It holds imported interfaces
 * through which .NET code calls detector, detector-collection and stage-positioning objects,
 * dispatch-only event interfaces those objects call back on, and a delegate type for each event.
 * The types hold no state or logic: every interface member is implemented by the COM object behind
 * the runtime callable wrapper. Each call marshals its arguments into native code, and unless
 * PreserveSig is set, a failing HRESULT comes back as an exception. Vtable-bound interfaces are
 * laid out by declaration order and event interfaces are reached by DispId, so both must stay
 * exactly as the server defines them.
 */
using System.Collections;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// TypeLibType 4160 is FDispatchable plus FDual, and with no InterfaceType attribute the
    /// runtime treats the interface as dual. Early-bound calls therefore go through vtable slots in
    /// declaration order, so inserting, removing or reordering a member shifts every later slot and
    /// makes calls land on the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("CF515630-ABCC-4B83-8339-2E184DB0EE5F")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IDetectorConfiguration
    {
        [System.Runtime.InteropServices.DispId(1)]
        int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] get; }

        /// <summary>
        /// IndexerName gives the indexer the metadata name Detector instead of the default Item, so
        /// late-bound clients see a Detector property under DispId 2. C# code still reads it as
        /// config[index].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Detector")]
        [System.Runtime.InteropServices.DispId(2)]
        IDetector this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// SpecialName together with the get_ prefix marks this as the getter of a parameterized
        /// property Weight(Index). C# cannot declare named indexed properties, so callers invoke it
        /// as a plain method with the index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(3)]
        double get_Weight([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Another parameterized getter, read with an index like Weight. The bool travels with the
        /// default COM marshaling for bool, which is VARIANT_BOOL, and the wrapper converts it back
        /// to a .NET bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(4)]
        bool get_IsInverted([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// The other configuration is marshaled as an interface pointer. The comparison itself runs
        /// inside the COM object; managed code only passes the pointer and receives the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(5)]
        bool get_IsEqual([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] IDetectorConfiguration other);
    }

    /// <summary>
    /// InterfaceType 2 makes this an IDispatch-only dispinterface, so the server calls a sink
    /// through IDispatch.Invoke by DispId. The ids 1 to 3 are the binding here; the managed method
    /// names and their order are not.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("047BCEFB-A6C3-4B55-A568-6F770CEA5F70")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.TypeLibType((short)4096)]
    public interface IDetectorEvents
    {
        /// <summary>
        /// Description arrives as a BSTR and is converted to a managed string before the sink
        /// method runs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDetectorDescriptionChanged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string Description);

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDetectorSelectableChanged([System.Runtime.InteropServices.In] bool IsSelectable);

        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDetectorEnabledChanged([System.Runtime.InteropServices.In] bool IsEnabled);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of any exported type library. Its parameter list
    /// mirrors OnDetectorEnabledChanged, so a handler of this type has the same shape as that sink
    /// method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDetectorEvents_OnDetectorEnabledChangedEventHandler([System.Runtime.InteropServices.In] bool IsEnabled);

    /// <summary>
    /// Mirrors OnDetectorSelectableChanged parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDetectorEvents_OnDetectorSelectableChangedEventHandler([System.Runtime.InteropServices.In] bool IsSelectable);

    /// <summary>
    /// InterfaceType 1 means IUnknown only: there is no IDispatch and no DispId, so the method's
    /// vtable position is its only binding. TypeLibType 256 is FOleAutomation, which restricts the
    /// signatures to automation-compatible types.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1B8095FD-357C-4F12-A3D9-9E4801E770A1")]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.TypeLibType((short)0x0100)]
    public interface IDBPositioningFlip2
    {
        /// <summary>
        /// When C# callers omit MoveToCenter, true is passed. Default values are compiled into each
        /// call site, so changing this default only reaches callers once they are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetActiveStageSynchronous([System.Runtime.InteropServices.In] enStageType stage, [System.Runtime.InteropServices.In] bool MoveToCenter = true);
    }

    /// <summary>
    /// This is a dual interface, and its declaration order is the vtable order; that order does not
    /// follow the DispId numbers. For example, the Coincidence accessors with DispId 18 sit after
    /// GetUserAlignment with DispId 20. Sorting members by id would break early-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5CB18876-4447-4867-8632-6ACD7548B9C6")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IDBPositioning
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void WaitUntilMoveReady();

        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopMoving([System.Runtime.InteropServices.In] bool Emergency);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void Recover();

        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AcknowledgeTouchAlarm();

        /// <summary>
        /// A caller that omits CallType gets enCallTypeSynchronous. HomeAllAxesExceptRotation
        /// further down has no default and must be given a CallType explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void HomeAllAxes([System.Runtime.InteropServices.In] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);

        /// <summary>
        /// AxesMask is passed to the server as a plain int without any check on the managed side.
        /// CallType defaults to enCallTypeSynchronous, as in HomeAllAxes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void HomeAxes([System.Runtime.InteropServices.In] int AxesMask, [System.Runtime.InteropServices.In] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void ImageTrackZ([System.Runtime.InteropServices.In] double Speed);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void ImageTrackRotation([System.Runtime.InteropServices.In] double Speed);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void ImageTrackTilt([System.Runtime.InteropServices.In] double Speed);

        /// <summary>
        /// Rotation and Relative are both forwarded unchanged, and their meaning is decided by the
        /// server. CallType has the same synchronous default as the homing calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        void RotateView([System.Runtime.InteropServices.In] double Rotation, [System.Runtime.InteropServices.In] bool Relative, [System.Runtime.InteropServices.In] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void MoveReference();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        void RecalculateAlignment();

        /// <summary>
        /// The struct is filled entirely by the server. Because the parameter is out, no value is
        /// sent in, and the caller must pass a variable that receives the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void GetUserAlignment(out PosUserAlignment CurrAlign);

        /// <summary>
        /// get_Coincidence and set_Coincidence share DispId 18, so late-bound clients see them as
        /// the get and put halves of one Coincidence property. SpecialName keeps them as separate
        /// accessor methods in C#. The getter returns the Position struct by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        Position get_Coincidence();

        /// <summary>
        /// The new value is passed by reference to match a pointer parameter on the native side.
        /// The In attribute marks it as input to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_Coincidence([System.Runtime.InteropServices.In] ref Position Coincidence);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void LockPositioning();

        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockPositioning();

        /// <summary>
        /// The file name goes across as a BSTR. Opening and reading the file happen in the server,
        /// not in managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        void LoadZTiltMapData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string ZTiltMapFile);

        /// <summary>
        /// RegisterStageLockClient takes a lock string and returns a uint client id through its out
        /// parameter. SetStageLock takes a uint client id together with an int status.
        /// GetStageLockStatus hands back an int status and a string in the same two forms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        void RegisterStageLockClient([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string LockString, out uint ClientId);

        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStageLock([System.Runtime.InteropServices.In] uint ClientId, [System.Runtime.InteropServices.In] int LockStatus);

        /// <summary>
        /// Both values are outputs. The string comes back as a BSTR, which the marshaler copies
        /// into a managed string and then releases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        void GetStageLockStatus(out int LockStatus, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string LockString);

        /// <summary>
        /// Unlike HomeAllAxes and HomeAxes, CallType has no default here, so every C# call must
        /// pass it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        void HomeAllAxesExceptRotation([System.Runtime.InteropServices.In] Rendario.XT.Common.gen.enCallType CallType);

        /// <summary>
        /// The explicit Out attribute states the same direction that the out keyword already
        /// implies. The BSTR is copied into a managed string and released by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetActiveStageMapFileName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.Out] out string ActiveStageMapFileName);

        /// <summary>
        /// Same pattern as GetActiveStageMapFileName: an output-only BSTR turned into a managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetActiveRotationMapFileName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.Out] out string ActiveRotationMapFileName);
    }

    /// <summary>
    /// This is a dispinterface (InterfaceType 2) that the positioning object calls back through
    /// IDispatch. Each sink method is matched by its DispId, so a handler must keep these ids even
    /// though they are not consecutive.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("998F4EFE-D580-4200-A8EB-0B75B02DC01D")]
    [System.Runtime.InteropServices.InterfaceType(2)]
    [System.Runtime.InteropServices.TypeLibType(4096)]
    public interface IDBPositioningEvents
    {
        /// <summary>
        /// The coordinate system and five doubles arrive by value, in the order x, y, z, r, t. The
        /// matching delegate, IDBPositioningEvents_OnPositionChangedEventHandler, has the identical
        /// parameter list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPositionChanged([System.Runtime.InteropServices.In] enCoordinateSystemType System, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, [System.Runtime.InteropServices.In] double r, [System.Runtime.InteropServices.In] double t);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void OnUserLimitsChanged();

        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateChange([System.Runtime.InteropServices.In] enPositioningState State);

        /// <summary>
        /// ErrorID is passed through as a raw int, and nothing on the managed side maps it to a
        /// message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void OnError([System.Runtime.InteropServices.In] int ErrorID);

        /// <summary>
        /// Progress is passed through as a raw int. Its range is set by the server, not checked
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnProgressChanged([System.Runtime.InteropServices.In] int Progress);

        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnApproachingUserLimit([System.Runtime.InteropServices.In] bool ToLimit);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void OnReachedUserLimit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void OnActiveStageChanged([System.Runtime.InteropServices.In] enStageType stage);

        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTransformChanged([System.Runtime.InteropServices.In] enCoordinateSystemType System);
    }

    /// <summary>
    /// Each IDBPositioningEvents_*EventHandler delegate repeats the parameter list of the sink
    /// method with the same name. A change to a sink signature therefore has to be copied to its
    /// delegate, or handlers will no longer fit.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnActiveStageChangedEventHandler([System.Runtime.InteropServices.In] enStageType stage);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnApproachingUserLimitEventHandler([System.Runtime.InteropServices.In] bool ToLimit);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnErrorEventHandler([System.Runtime.InteropServices.In] int ErrorID);

    /// <summary>
    /// The parameter order must stay x, y, z, r, t, exactly as in OnPositionChanged, because a swap
    /// would not be caught by type checking: all five are double.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnPositionChangedEventHandler([System.Runtime.InteropServices.In] enCoordinateSystemType System, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, [System.Runtime.InteropServices.In] double r, [System.Runtime.InteropServices.In] double t);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnProgressChangedEventHandler([System.Runtime.InteropServices.In] int Progress);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnReachedUserLimitEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnStateChangeEventHandler([System.Runtime.InteropServices.In] enPositioningState State);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnTransformChangedEventHandler([System.Runtime.InteropServices.In] enCoordinateSystemType System);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDBPositioningEvents_OnUserLimitsChangedEventHandler();

    /// <summary>
    /// This is an IUnknown-only interface, separate from IDBPositioningFlip2 and with its own Guid.
    /// Casting a wrapper to either interface performs a QueryInterface, and the cast throws
    /// InvalidCastException when the COM object does not implement that interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.Guid("37C9211E-48A3-4C5D-9164-1202BB3430AB")]
    [System.Runtime.InteropServices.TypeLibType(256)]
    public interface IDBPositioningFlip
    {
        /// <summary>
        /// MoveToCenter defaults to true here, as it does on SetActiveStageSynchronous. The default
        /// is baked into each caller at compile time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetActiveStage([System.Runtime.InteropServices.In] enStageType stage, [System.Runtime.InteropServices.In] bool MoveToCenter = true);

        /// <summary>
        /// Without PreserveSig, the native out-retval is returned directly as the enum value, and a
        /// failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        enStageType GetActiveStage();
    }

    /// <summary>
    /// DefaultMemberAttribute together with DispId 0, the standard DISPID_VALUE, makes OnChanged
    /// the default member of this dispinterface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(2)]
    [System.Reflection.DefaultMemberAttribute("OnChanged")]
    [System.Runtime.InteropServices.TypeLibType(4096)]
    [System.Runtime.InteropServices.Guid("3406B4A7-43BA-4464-A43F-59A33D61ABEF")]
    public interface IDetectorTypeCollectionEvents
    {
        /// <summary>
        /// PreserveSig makes the runtime use this signature exactly as written, without turning an
        /// HRESULT into an exception. Both ints are forwarded unchanged, and their meaning is
        /// decided by the sender.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnChanged(int nEventID, int nData);
    }

    /// <summary>
    /// Mirrors OnChanged, including the two int parameters in the same order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDetectorTypeCollectionEvents_OnChangedEventHandler(int nEventID, int nData);

    /// <summary>
    /// This follows the same single-method pattern as IDetectorTypeCollectionEvents. OnStateChanged
    /// is the default member under DispId 0, and the server calls it through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(2)]
    [System.Runtime.InteropServices.TypeLibType(4096)]
    [System.Runtime.InteropServices.Guid("55431219-6882-412A-95A0-9B339885F20B")]
    [System.Reflection.DefaultMemberAttribute("OnStateChanged")]
    public interface IDetectorTemperatureStateEvents
    {
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateChanged([System.Runtime.InteropServices.In] enDetectorTemperatureState State);
    }

    /// <summary>
    /// Mirrors OnStateChanged and carries the enDetectorTemperatureState value unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IDetectorTemperatureStateEvents_OnStateChangedEventHandler([System.Runtime.InteropServices.In] enDetectorTemperatureState State);

    /// <summary>
    /// Inheriting IEnumerable lets C# code iterate the collection with foreach. The enumerator is
    /// the GetEnumerator declared below, with the indexer and Count as the alternative indexed
    /// access.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("E3CE953E-CAEA-4242-8C39-A9377222055E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IDetectorTypeCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM that automation uses to fetch an enumerator.
        /// The custom marshaler wraps the returned IEnumVARIANT as a .NET IEnumerator, so items
        /// arrive as object and need casting. The new keyword hides IEnumerable.GetEnumerator so
        /// that this declaration can carry the DispId and the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound clients. The index is
        /// handed to the server without any range check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        enDetectorType this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(2)]
        int Count { [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// get_StateByName maps a name to an enum value, get_NameByState maps an enum value back to
        /// a name, and get_IsStateMember tests whether a value belongs to the collection. All three
        /// lookups are carried out by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(3)]
        enDetectorType get_StateByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string Name);

        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_IsStateMember([System.Runtime.InteropServices.In] enDetectorType State);

        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_NameByState([System.Runtime.InteropServices.In] enDetectorType State);
    }

    /// <summary>
    /// This has the same shape, DispIds and marshaling as IDetectorTypeCollection, only with
    /// enDetectorMode elements. Its vtable order must still match its own native interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    [System.Runtime.InteropServices.Guid("F1E68354-BDB3-4865-943C-449351842E4D")]
    public interface IDetectorModeCollection : IEnumerable
    {
        /// <summary>
        /// Like the type collection, this uses DISPID_NEWENUM and the IEnumVARIANT-to-IEnumerator
        /// marshaler. Items come back as object, which foreach then casts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispId(0)]
        enDetectorMode this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)] get; }

        [System.Runtime.InteropServices.DispId(2)]
        int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] get; }

        /// <summary>
        /// The name goes across as a BSTR, and the matching enDetectorMode value is looked up in
        /// the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(3)]
        enDetectorMode get_StateByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string Name);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(4)]
        bool get_IsStateMember([System.Runtime.InteropServices.In] enDetectorMode State);

        /// <summary>
        /// The name comes back as a BSTR, which the marshaler copies into a managed string and
        /// releases.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_NameByState([System.Runtime.InteropServices.In] enDetectorMode State);
    }
}
