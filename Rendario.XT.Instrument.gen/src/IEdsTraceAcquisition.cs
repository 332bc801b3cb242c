/*
 * Declares a vtable-bound COM interface that carries blocks of 64-bit unsigned values and two scan
 * notifications that take no arguments.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("FCEA98F0-5647-4138-BD98-6ACEAB8D1201")]
    [ComImport()]
    public interface IEdsTraceAcquisition
    {
        /// <summary>
        /// The start position is a 64-bit long and the count a 32-bit int, and the managed ulong
        /// array is marshaled across the boundary with the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnDataChanged(long sampleStart, int sampleCount, bool endOfRecording, ulong[] dataArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnScanStarted();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnScanStopped();
    }
}
