/*
 * Declares a dual COM interface with one parameterless call at dispatch id 4. The runtime forwards
 * it to the COM object, and a failing HRESULT is raised as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType((short)0x1040)]
    [Guid("CC447577-BC53-44B7-90E8-A3226DCFE05F")]
    [ComImport]
    public interface ICapProbe
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetTrainedValues();
    }
}
