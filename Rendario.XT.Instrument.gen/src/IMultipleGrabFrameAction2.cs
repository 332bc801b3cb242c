/*
 * Grab-action interface derived from IAction that offers the start, abort and cancel commands plus
 * CalculateIncompatibleDataSources, which takes a data-source VARIANT and returns another VARIANT.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("DE63144C-1D36-48A7-9EF2-8AD81241823C"), TypeLibType((short) 0x1040), ComImport]
    public interface IMultipleGrabFrameAction2 : IAction
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Start([In] Rendario.XT.Common.gen.enCallType CallType);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        /// <summary>
        /// Both the argument and the result are VARIANTs, and the result's contents are set by the
        /// COM side, so callers must check what it holds before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CalculateIncompatibleDataSources([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources);
    }
}
