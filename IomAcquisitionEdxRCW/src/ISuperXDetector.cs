/*
 * Declares how managed code reaches a SuperX EDX detector. It exposes retraction with an insertion
 * state, and offers insert and retract both as a single call and as begin and wait-for pairs. It
 * also has a settling wait, availability, enable and connection flags, factories for a task and a
 * detector context, and shutter, segment and protector objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionEdxRCW
{
    
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7D95BE72-8C9F-43B6-87EA-A6642765ACBF")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXDetector : IEdxDetector2
    {

        /// <summary>
        /// Inheriting IEdxDetector2 does not add the base members to this vtable; calls to those
        /// members go through a separate QueryInterface for the base IID, while members declared
        /// here fill slots in declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRetractable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        DetectorInsertionState GetInsertionState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForInsert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRetract();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRetract();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForSettling();
        

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEnabled();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EdxTask CreateTask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISuperXDetectorContext CreateContext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsConnected();
    
        /// <summary>
        /// These three properties carry no DispId or MethodImpl, but each still takes one getter
        /// slot after IsConnected, in this order.
        /// </summary>
        SuperXShutter Shutter { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        ISuperXSegmentCollection Segments { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        SuperXProtector Protector { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
}
