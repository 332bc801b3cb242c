using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageRecordingRecorderClass wraps the coclass TemperatureStageRecordingRecorder.
    //     TemperatureStageRecordingRecorder object may be created by calling new as
    //     well as by calling the CreateInstance method of the System.Type object which
    //     represents this coclass. This interface represents a temperature stage recording
    //     recorder.
    [Guid("FEB6039A-235D-4F46-AAF8-F46F0FDDE729")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageRecordingRecorderEvents\0\0")]
    [ComImport]
    public partial class TemperatureStageRecordingRecorderClass :
        ITemperatureStageRecordingRecorder, TemperatureStageRecordingRecorder,
        ITemperatureStageRecordingRecorderEvents_Event
    {
        // Summary:
        //     Starts a temperature stage recording recorder.
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        // Summary:
        //     Stops a temperature stage recording recorder.
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
    }
}
