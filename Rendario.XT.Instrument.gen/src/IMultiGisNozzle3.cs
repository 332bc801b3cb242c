/*
 * Extends the nozzle contract with MoveToNozzlePosition. The first sixteen members repeat
 * IMultiGisNozzle2 in the same order and the new method is appended last, so this interface's
 * vtable begins with the same slots; any further additions belong at the end. It is a separate COM
 * interface with its own Guid and does not inherit IMultiGisNozzle2 in C#. A caller holding one
 * must cast the COM object to the other, and that cast performs a QueryInterface.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-only binding again, so a cast succeeds only when the COM object answers this Guid,
    /// which differs from IMultiGisNozzle2's.
    /// </summary>
    [Guid("00666A42-4461-4DE7-9076-AE16EE762803"), TypeLibType((short) 0x100), InterfaceType((short) 1), ComImport]
    public interface IMultiGisNozzle3
    {
        [DispId(1)]
        Rendario.XT.Instrument.gen.MultiGisNozzleState NozzleState { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        Rendario.XT.Instrument.gen.MultiGisNozzleState WaitForNozzleState([In] Rendario.XT.Instrument.gen.MultiGisNozzleState State, [In] int TimeOut);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Vent();
        [MethodImpl(MethodImplOptions.InternalCall)]
        Rendario.XT.Instrument.gen.MultiGisNozzlePosition GetPosition([In] Rendario.XT.Instrument.gen.MultiGisNozzleCoordinateSystem coordinateSystem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] Rendario.XT.Instrument.gen.MultiGisNozzlePosition Position);
        /// <summary>
        /// The setter is kept before the getter, matching IMultiGisNozzle2, so both slots line up.
        /// </summary>
        [DispId(6)]
        Rendario.XT.Instrument.gen.MultiGisNozzleTransformSettings TransformSettings { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Jog([In] Rendario.XT.Instrument.gen.MultiGisNozzlePosition velocity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopMove();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Home();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMotionOverride();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNozzlePosition([In, MarshalAs(UnmanagedType.BStr)] string positionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteNozzlePosition([MarshalAs(UnmanagedType.BStr), In] string positionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RenameNozzlePostion([MarshalAs(UnmanagedType.BStr), In] string currentName, [MarshalAs(UnmanagedType.BStr), In] string newName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetNozzlePositions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertToNozzlePosition([MarshalAs(UnmanagedType.BStr), In] string positionName);

        [DispId(0x10)]
        string CurrentNozzlePosition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Appended after CurrentNozzlePosition, so every earlier slot keeps the position it has in
        /// IMultiGisNozzle2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToNozzlePosition([MarshalAs(UnmanagedType.BStr), In] string positionName);
    }
}
