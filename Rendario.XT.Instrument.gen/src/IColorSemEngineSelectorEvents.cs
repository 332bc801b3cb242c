/*
 * Declares the dispatch-only sink for engine attach and detach notifications, with a parameterless
 * delegate for each.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComVisible(false)]
    public delegate void IColorSemEngineSelectorEvents_EngineDetachedEventHandler();

    [ComVisible(false)]
    public delegate void IColorSemEngineSelectorEvents_EngineAttachedEventHandler();

    [ComImport]
    [TypeLibType((short)4096)]
    [InterfaceType((short)2)]
    [Guid("09575BE8-A119-4796-9BEC-2C0E4FA55A56")]
    public interface IColorSemEngineSelectorEvents
    {
        /// <summary>
        /// EngineAttached is declared first but carries dispatch id 2. The sink is matched by
        /// dispatch id, so the ids must stay fixed even though declaration order here does not bind
        /// them.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EngineAttached();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EngineDetached();
    }
}
