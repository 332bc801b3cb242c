/*
 * Reads and sets a two-coordinate spot position through COM. GetPosition returns both coordinates
 * through out parameters, and SetPosition takes the same pair.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("52163EFD-EB33-4D4C-B37F-8730A3E7D67C"), ComImport, TypeLibType(0x1040)]
    public interface ISpotModeSettings
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void GetPosition(out double x, out double y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void SetPosition([In] double x, [In] double y);
    }
}
