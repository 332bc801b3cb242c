/*
 * Defines the callbacks that a COM stage raises toward its clients, covering state and position
 * changes, holder and cable detection, and holder selection and removal. It also declares matching
 * delegates so that .NET code can subscribe with ordinary handlers. Each delegate repeats the
 * parameter list and marshaling of its sink method, so arguments can be forwarded unchanged.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("E1DD84FD-3E18-4C4F-9288-69EDFE3AD971")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IStageEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StateChanged([In, ComAliasName("IomStageRCW.enStageState")] enStageState val);

    /// <summary>
    /// The position arrives as a COM interface pointer wrapped in a StagePosition object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PositionChanged(
        [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition
    );

    [MethodImpl(MethodImplOptions.InternalCall)]
    void HolderDetected([In] bool val);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void CableDetected([In] bool val);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SelectHolder([In] bool val);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SelectedHolderChanged([In, MarshalAs(UnmanagedType.BStr)] string Name);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveHolder();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void ConnectCable();
}

[ComVisible(false)]
public delegate void IStageEvents_StateChangedEventHandler(
    [In, ComAliasName("IomStageRCW.enStageState")] enStageState val
);

[ComVisible(false)]
public delegate void IStageEvents_PositionChangedEventHandler(
    [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition
);

[ComVisible(false)]
public delegate void IStageEvents_HolderDetectedEventHandler([In] bool val);

[ComVisible(false)]
public delegate void IStageEvents_CableDetectedEventHandler([In] bool val);

[ComVisible(false)]
public delegate void IStageEvents_SelectHolderEventHandler([In] bool val);

/// <summary>
/// RemoveHolder and ConnectCable carry no data, so their delegates take no parameters.
/// </summary>
[ComVisible(false)]
public delegate void IStageEvents_RemoveHolderEventHandler();

[ComVisible(false)]
public delegate void IStageEvents_ConnectCableEventHandler();
