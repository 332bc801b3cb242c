/*
 * Declares the dispatch event sink that reports sight-position state, controllability and position
 * changes, with one handler delegate per event whose parameters mirror the sink method. The server
 * matches DispIds 1 to 3 through IDispatch, so those ids must stay as declared.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Controllable is an int here, while the slicer-axis sink reports controllability as a bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISightPositionEvents_OnSightPositionControllableChangedEventHandler([In] int Controllable);

    /// <summary>
    /// newPosition uses enSightPosition, the same type that ISightPosition takes as its move
    /// target.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISightPositionEvents_OnSightPositionPositionChangedEventHandler([In] enSightPosition newPosition);

    [ComVisible(false)]
    public delegate void ISightPositionEvents_OnSightPositionStateChangedEventHandler([In] enSightPositionState State);

    [Guid("1F39B2A3-8613-456C-9DAD-DA30D24CA242"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ISightPositionEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSightPositionStateChanged([In] enSightPositionState State);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSightPositionControllableChanged([In] int Controllable);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSightPositionPositionChanged([In] enSightPosition newPosition);
    }
}
