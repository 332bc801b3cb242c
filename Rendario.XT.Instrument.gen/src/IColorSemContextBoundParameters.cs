/*
 * Declares an IUnknown-based COM interface with one method. It compares this object with another
 * CoColorSemContextBoundParameters, passed as an interface pointer, and returns the result as a
 * bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(0x100)]
    [InterfaceType((short)1)]
    [Guid("69CADA59-9DF6-4D50-8F22-6074B22ADC3B")]
    [ComImport]
    public interface IColorSemContextBoundParameters
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Equals([In] [MarshalAs(UnmanagedType.Interface)] CoColorSemContextBoundParameters other);
    }
}
