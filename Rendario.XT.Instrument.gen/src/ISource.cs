/*
 * Wraps a COM interface with a single call, InstalledNew, which takes no arguments, returns
 * nothing and has no managed body.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("C941E0A8-F512-4C13-94B1-99E1B9082B55"), ComImport, TypeLibType(0x1040)]
    public interface ISource
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void InstalledNew();
    }
}
