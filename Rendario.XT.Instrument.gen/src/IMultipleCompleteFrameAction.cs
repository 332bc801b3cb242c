/*
 * Starts, aborts or cancels a multi-frame action on a dual interface derived from IAction; StartEx
 * also takes data sources and a frame count.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C76F93DF-A85D-4465-B6E8-3075BBD12C3B"), TypeLibType((short) 0x1040), ComImport]
    public interface IMultipleCompleteFrameAction : IAction
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In] Rendario.XT.Common.gen.enCallType CallType);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Abort();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Cancel();
        /// <summary>
        /// SafeArrayOfDataSources is an object marshaled as a VARIANT, so a managed array passed
        /// here travels as a VARIANT holding a SAFEARRAY.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void StartEx([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources, [In] int FrameCount, [In] Rendario.XT.Common.gen.enCallType CallType);
    }
}
