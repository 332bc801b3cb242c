/*
 * Declares a dual COM interface that extends IPatternRectangleBase and redeclares Clone with new,
 * returning the copy as an IPatternShape interface pointer under DispId 18.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("F5873D73-800D-421A-8A7B-1888845398EF")]
    [TypeLibType(4160)]
    public interface IPatternBitmap : IPatternRectangleBase
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IPatternShape Clone();
    }
}
