using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageRecordingClass wraps the coclass TemperatureStageRecording.
    //     TemperatureStageRecording object may be created by calling new as well as
    //     by calling the CreateInstance method of the System.Type object which represents
    //     this coclass. This interface represents a temperature stage recording.
    [Guid("C13C322A-2287-11E6-B67B-9E71128CAE77")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageRecordingEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class TemperatureStageRecordingClass : ITemperatureStageRecording,
        TemperatureStageRecording, ITemperatureStageRecordingEvents_Event
    {
        // Summary:
        //     Starts a temperature stage recording.
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();

        // Summary:
        //     Stops a temperature stage recording.
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();

        // Summary:
        //     Get the recorded samples.
        //
        // Parameters:
        //   SamplesCountToRead:
        //     Number of samples to be read.
        //
        // Returns:
        //     Returns the recordred samples.
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double[] Read([In] int SamplesCountToRead);
    }
}
