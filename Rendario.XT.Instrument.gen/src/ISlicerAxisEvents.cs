/*
 * Declares the dispatch sink for slicer-axis state, position and controllability changes, plus one
 * handler delegate per event with matching parameters.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISlicerAxisEvents_ControllabilityChangedEventHandler(bool controllability);

    [ComVisible(false)]
    public delegate void ISlicerAxisEvents_PositionChangedEventHandler(double Position);

    [ComVisible(false)]
    public delegate void ISlicerAxisEvents_StateChangedEventHandler(SlicerAxisState State);

    /// <summary>
    /// DefaultMember names StateChanged because it holds DispId 0, the dispatch value member;
    /// DispIds 0 to 2 route the three events.
    /// </summary>
    [DefaultMember("StateChanged"), Guid("F549D512-56C6-4181-B3CA-9A1724D4FC62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ISlicerAxisEvents
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged(SlicerAxisState State);
        /// <summary>
        /// Position arrives as a double copied to the handler; nothing is returned to the server.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void PositionChanged(double Position);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void ControllabilityChanged(bool controllability);
    }
}
