/*
 * Declares a one-method callback interface taking a bool, named for changes to
 * SoftwareShutterControlOnly, and a delegate with the same signature for managed handlers.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [Guid("0153846C-E410-4969-8E64-77D96B635E6A")]
    public interface IBlankerShutterEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SoftwareShutterControlOnlyChanged([In] bool val);
    }
    
    [ComVisible(false)]
    public delegate void IBlankerShutterEvents_SoftwareShutterControlOnlyChangedEventHandler([In] bool val);
}
