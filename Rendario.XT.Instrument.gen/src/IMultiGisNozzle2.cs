/*
 * Declares the managed view of a COM nozzle object that callers use to read its state, wait for a
 * given state, move it by absolute position or jog, home or stop it, and keep a list of named
 * positions. No member has a managed body; each call goes through the COM object's vtable in the
 * order the members are declared here. Reordering, inserting or removing a member therefore shifts
 * the slot of every member that follows it.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 1 gives IUnknown-only binding, so calls go by vtable slot and not by the
    /// DispIds below. A cast to this interface succeeds only if the COM object answers this Guid.
    /// </summary>
    [TypeLibType((short) 0x100), Guid("5DD5A82B-3C31-47C3-AB20-7B95E2BD220E"), InterfaceType((short) 1), ComImport]
    public interface IMultiGisNozzle2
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
        /// The setter is declared before the getter, and that order fixes their two vtable slots,
        /// so it must stay.
        /// </summary>
        [DispId(6)]
        Rendario.XT.Instrument.gen.MultiGisNozzleTransformSettings TransformSettings { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Takes the same position type as SetPosition, but the argument is named velocity rather
        /// than a target.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Jog([In] Rendario.XT.Instrument.gen.MultiGisNozzlePosition velocity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopMove();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Home();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMotionOverride();
        /// <summary>
        /// Position names cross as BSTRs, and a null string marshals as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNozzlePosition([MarshalAs(UnmanagedType.BStr), In] string positionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteNozzlePosition([MarshalAs(UnmanagedType.BStr), In] string positionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RenameNozzlePostion([MarshalAs(UnmanagedType.BStr), In] string currentName, [MarshalAs(UnmanagedType.BStr), In] string newName);
        /// <summary>
        /// With no MarshalAs on the string array return, it is marshaled as a SAFEARRAY of strings
        /// by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetNozzlePositions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertToNozzlePosition([MarshalAs(UnmanagedType.BStr), In] string positionName);

        [DispId(0x10)]
        string CurrentNozzlePosition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
