/*
 * Declares the COM factory that creates recordings and recording recorders.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// The methods are called through the vtable, so their declaration order must match the COM
    /// interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    [Guid("E6D35464-C47B-4A94-B331-B14AB63254A3")]
    [ComImport]
    public interface ITemperatureStageRecordingFactory
    {
        /// <summary>
        /// Type arrives as a 32-bit integer and SamplingPeriod as an unchanged double, and the
        /// created object is returned as a COM interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        TemperatureStageRecording CreateRecording([In][MarshalAs(UnmanagedType.I4)] enTemperatureStageRecordingType Type, [In] double SamplingPeriod);
        /// <summary>
        /// FilePath is marshaled as a BSTR and interpreted by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TemperatureStageRecordingRecorder CreateRecordingRecorder([In][MarshalAs(UnmanagedType.BStr)] string FilePath);
    }
}
