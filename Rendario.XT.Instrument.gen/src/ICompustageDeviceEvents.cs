/*
 * Declares the dispatch-only sink through which the COM side reports device state, axis masks, rod
 * state and homing progress. It also declares one delegate per notification whose parameter
 * matches the sink method of the same name. The COM side calls each method by its dispatch id, 1
 * to 7, so those ids must stay fixed, while declaration order does not bind them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Each delegate mirrors one sink method's single [In] parameter, so a handler receives exactly
    /// the value the COM side passed to that method.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_StateChangedEventHandler([In] CompustageState newState);

    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_HomedAxesChangedEventHandler([In] CoordinateMask lockedAxes);

    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_LockedAxesChangedEventHandler([In] CoordinateMask lockedAxes);

    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_RodStateChangedEventHandler([In] CompustageRodState RodState);

    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_HomeableAxesChangedEventHandler([In] CoordinateMask homeableAxes);

    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_HomingInProgressChangedEventHandler([In] bool InProgress);

    [ComVisible(false)]
    public delegate void ICompustageDeviceEvents_HomingProgressChangedEventHandler([In] int progressPercent);

    [InterfaceType((short)2)]
    [TypeLibType(4096)]
    [ComImport]
    [Guid("4CC10B65-A614-40C6-82D8-744A317400E0")]
    public interface ICompustageDeviceEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged([In] CompustageState newState);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HomedAxesChanged([In] CoordinateMask lockedAxes);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockedAxesChanged([In] CoordinateMask lockedAxes);

        /// <summary>
        /// Here MethodImpl comes before DispId, and elsewhere after it. Attribute order has no
        /// effect on binding, so either order works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void RodStateChanged([In] CompustageRodState RodState);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HomeableAxesChanged([In] CoordinateMask homeableAxes);

        /// <summary>
        /// HomingInProgressChanged carries only an on or off flag, while HomingProgressChanged, at
        /// dispatch id 7, carries the amount as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void HomingInProgressChanged([In] bool InProgress);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HomingProgressChanged([In] int progressPercent);
    }
}
