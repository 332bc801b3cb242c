/*
 * Declares the COM interface for a recording that callers start, stop, and read back as arrays of
 * doubles.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    [Guid("72E70F40-9E0E-4BD4-AFC5-99F8E2238F65")]
    [ComImport]
    public interface ITemperatureStageRecording
    {
        /// <summary>
        /// The vtable order of Start, Stop and Read must match the COM interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        /// <summary>
        /// SamplesCountToRead is passed to the COM object, and the length of the returned SAFEARRAY
        /// of doubles is decided by that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double[] Read([In][MarshalAs(UnmanagedType.I4)] int SamplesCountToRead);
    }
}
