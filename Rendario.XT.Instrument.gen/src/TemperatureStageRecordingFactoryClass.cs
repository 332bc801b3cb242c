using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageRecordingFactoryClass wraps the coclass TemperatureStageRecordingFactory.
    //     TemperatureStageRecordingFactory object may be created by calling new as well
    //     as by calling the CreateInstance method of the System.Type object which represents
    //     this coclass. This interface represents the factory which is to be used to
    //     create objects that are needed to run temperature stage recordings.
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D940C158-DE70-48B2-A43F-0AA77979068B")]
    [ComImport]
    public class TemperatureStageRecordingFactoryClass : ITemperatureStageRecordingFactory,
        TemperatureStageRecordingFactory
    {
        // Summary:
        //     Creates a temperature stage recorder object.
        //
        // Parameters:
        //   Type:
        //     Defines the recording type. Currently only temperature recording is supported.
        //
        //   SamplingPeriod:
        //     Defines the smapling period.
        //
        // Returns:
        //     Returns the created object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TemperatureStageRecording CreateRecording([In] enTemperatureStageRecordingType Type, [In] double SamplingPeriod);

        // Summary:
        //     Creates a temperature stage recording recorder object.
        //
        // Parameters:
        //   FilePath:
        //     Defines the folder in which the recorded data will be saved.
        //
        // Returns:
        //     Returns the created object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TemperatureStageRecordingRecorder CreateRecordingRecorder([In][MarshalAs(UnmanagedType.BStr)] string FilePath);
    }
}
