namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     ITemperatureStageRecordingRecorderEvents event interface
    public enum TemperatureStageRecordingRecorderEvent
    {
        /// <summary>
        /// Codes start at 6651; StateChanged follows as 6652, so inserting a member shifts it.
        /// </summary>
        TemperatureStageRecordingRecorderEventDiskFull = 6651, // Fires when the the instrument interface has detected a full disk
        TemperatureStageRecordingRecorderEventStateChanged
        // Fires when the operation state of the temperature stage recorder changes
    }
}
