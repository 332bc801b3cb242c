/*
 * Declares the COM vtable interface for a biprism's voltage: read-only minimum, maximum, present
 * voltage and voltage state, and SetVoltage to request a new value.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("7E0F52C3-00FE-4BA2-8583-664743FE4AFC")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IBiprismVoltage
    {
        
        /// <summary>
        /// The limits come from the native object, and this interface holds no code, so checking
        /// requestedVoltage against them is left to the native side.
        /// </summary>
        [DispId(0x60010000)]
        double MinVoltage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010001)]
        double MaxVoltage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010002)]
        double Voltage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010003)]
        enBiprismVoltageState VoltageState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVoltage([In] double requestedVoltage);
    }
}
