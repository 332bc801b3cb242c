/*
 * Declares a dual COM interface over an integer axes mask, called by DispId. GetValue and SetValue
 * read and write the whole value as an int, and GetMask returns a separate int. GetAxesValue
 * answers true or false for one axis named by enAxisMaskType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("73DCDE74-A664-4DE2-AE67-0D69435D8D64")]
    [TypeLibType(4160)]
    public interface IParameterAxesMask2
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        int GetValue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void SetValue([In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int GetMask();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        bool GetAxesValue([In] enAxisMaskType Axis);
    }
}
