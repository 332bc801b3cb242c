/*
 * Declares an IUnknown-based COM interface that switches color blending on and off and sets or
 * reads its percentage as a double. Calls bind by vtable position, so the four methods must keep
 * their declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [InterfaceType((short)1)]
    [Guid("9DB81A97-E77D-4F66-ACBB-3C5E7D287629")]
    [TypeLibType(0x100)]
    [ComImport]
    public interface IColorBlend
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetColorBlendPercentage([In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetColorBlendPercentage();
    }
}
