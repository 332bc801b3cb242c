/*
 * Declares the COM vtable interface for commanding a beam stopper to insert, retract or move
 * halfway, each offered as a single call or as a Begin call followed by a matching Wait call, and
 * for reading its state and availability.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("EA53321E-FD44-4669-8119-3E6AF1335A50")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IBeamStopper
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertHalfway();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsertion();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRetraction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginHalfwayInsertion();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitInsertion();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitRetraction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitHalfwayInsertion();
    
        /// <summary>
        /// State and IsAvailable are read-only; their getters take the two slots after the nine
        /// methods, in this order.
        /// </summary>
        enBeamStopperState State { get; }
        bool IsAvailable { get; }
    }
}
