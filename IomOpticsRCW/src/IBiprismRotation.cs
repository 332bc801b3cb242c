/*
 * Declares the COM vtable interface for a biprism's rotation. It exposes read-only angle limits,
 * the current angle and the rotation state, plus calls that set the speed, request an angle or
 * cancel a rotation.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("2752D9B9-E396-40BB-B4FA-96C0A4408786")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBiprismRotation
    {
        
        /// <summary>
        /// MinAngle and MaxAngle are reported by the native object; nothing in this interface
        /// clamps the value passed to SetAngle to that range.
        /// </summary>
        [DispId(0x60010000)]
        double MinAngle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010001)]
        double MaxAngle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010002)]
        double Angle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010003)]
        enBiprismRotationState RotationState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SetVariableSpeed lacks [In], but its double is passed by value either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVariableSpeed(double biprismSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAngle([In] double biprismAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelRotation();
    }
}
