/*
 * Converts a double between two enImageUnit values, with an enImageAxis passed on every call. The
 * interface is IUnknown-based with no DispIds, so its single vtable slot is the contract.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("333D03E8-F25E-44A9-9DA1-57DB22F6D18F")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(256)))]
    public interface IImageUnitConversions
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double ConvertImageUnit(
                    [In()] enImageUnit inputUnit, 
                    [In()] enImageUnit outputUnit, 
                    [In()] enImageAxis Axis, 
                    [In()] double inputValue);
    }
}
