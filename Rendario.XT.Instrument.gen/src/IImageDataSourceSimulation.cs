/*
 * Exposes a single call that returns an int channel id. The interface is IUnknown-based, so
 * callers bind by vtable slot rather than by DispId.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("03C9FAC7-4B98-4B4C-A046-23D7158FBDBE")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(64)))]
    public interface IImageDataSourceSimulation
    {
        
        [DispId(1610678272)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPhysicalChannelID();
    }
}
