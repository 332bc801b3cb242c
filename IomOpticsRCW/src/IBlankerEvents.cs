/*
 * Declares the single callback that a blanker event source calls with a bool, and a delegate with
 * the same signature for managed handlers.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("E543E6BE-5D64-4268-9ED5-9E0B52A55D82")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IBlankerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BlankerChanged([In] bool val);
    }
    
    [ComVisible(false)]
    public delegate void IBlankerEvents_BlankerChangedEventHandler([In] bool val);
}
