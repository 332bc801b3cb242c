/*
 * Declares a dual COM interface derived from IAction that starts, aborts or cancels an action.
 * StartEx also takes a frame count ahead of the enCallType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(0x1040)]
    [Guid("6DEAE095-3F8D-404A-9FCF-B3DD772A42BA")]
    [ComImport]
    public interface ICompleteFrameAction : IAction
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In] enCallType CallType);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// The dispatch ids are sparse (1, 5, 6, 20), so late-bound callers must use these exact
        /// ids and not positions.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartEx([In] int FrameCount, [In] enCallType CallType);
    }
}
