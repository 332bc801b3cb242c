/*
 * Adds two queries to IDetector on a dual interface, and each hands back a bool through an out
 * parameter rather than a return value.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("FBCB32BA-0D7D-4E8B-8334-BB44231C156C"), ComImport, TypeLibType((short) 0x1040)]
    public interface INOC : IDetector
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void IsInWorkingPosition(out bool WorkingPosition);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void ButtonState(out bool State);
    }
}
