/*
 * Declares the COM interface for a recording recorder, which is controlled only by Start and Stop.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Calls go through the vtable, so Start must stay before Stop to match the COM interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    [Guid("3C1736C7-2408-456B-911A-CE19E9528A8F")]
    [ComImport]
    public interface ITemperatureStageRecordingRecorder
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
    }
}
