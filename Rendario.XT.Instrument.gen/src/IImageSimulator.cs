/*
 * Lets simulation code fetch the raw image buffer for an acquisition channel and scan connection,
 * and trigger an update keyed by scan connection index alone. The interface is IUnknown-based, so
 * member order is the vtable contract.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("E22389BB-6DE6-4DFF-B4C6-7D7BE08EB946")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(64)))]
    public interface IImageSimulator
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetImageBuffer(
                    [In()] int nAcquisitionChannel, 
                    [In()] int nScanConnectionIndex);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateImageBuffer([In()] int nScanConnectionIndex);
    }
}
