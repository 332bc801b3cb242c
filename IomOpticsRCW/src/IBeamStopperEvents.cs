/*
 * Declares the callback interface that a beam stopper's event source calls when availability or
 * state changes, plus a delegate type matching each callback so managed handlers can be attached.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("74927C37-5493-4F36-A454-5373A733A0DF")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBeamStopperEvents
    {
        /// <summary>
        /// The bool argument uses the COM default for interface methods, a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsAvailableChanged([In] bool val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged([In] [ComAliasName("IomOpticsRCW.enBeamStopperState")] enBeamStopperState val);
    }

    [ComVisible(false)]
    public delegate void IBeamStopperEvents_IsAvailableChangedEventHandler([In] bool val);
    
    [ComVisible(false)]
    public delegate void IBeamStopperEvents_StateChangedEventHandler([In] [ComAliasName("IomOpticsRCW.enBeamStopperState")] enBeamStopperState val);
}
