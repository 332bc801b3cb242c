/*
 * Declares a dual COM interface that extends IPatternShape and redeclares Clone with new,
 * returning the copy as an IPatternShape interface pointer under DispId 18.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("7EC0E919-B356-4AA1-ADD0-F25B42322656")]
    [TypeLibType(4160)]
    public interface IPatternCircle : IPatternShape
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IPatternShape Clone();
    }
}
