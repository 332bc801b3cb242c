/*
 * Declares two COM interfaces, each with one method, that a COM object is cast to so it can be
 * restarted or moved to a pattern by ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// The Guid must match the COM object's interface ID, or the cast fails; IUnknown binding calls
    /// by vtable slot, so member order must stay fixed.
    /// </summary>
    [ComImport, Guid("1883F11E-6AA0-4648-B8F1-3FDEA752F1BF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IPatternEngineLive
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Restart();
    }

    [ComImport, Guid("A08FCF32-0994-47AC-BB13-6E6F6E57D828"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IPatternEngineRunOrdering
    {
        /// <summary>
        /// The ID is passed by value, as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GotoPatternById([In] int PatternID);
    }
}
