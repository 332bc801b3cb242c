namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     ITemperatureStageRecordingEvents event interface
    public enum TemperatureStageRecordingEvent
    {
        /// <summary>
        /// Codes start at 6551; DataLost follows as 6552, so the order must not change.
        /// </summary>
        TemperatureStageRecordingEventSamplesCountChanged = 6551, // Fires when the number of recorded samples changes
        TemperatureStageRecordingEventDataLost
        // Fires when the instrument interface has detected data overloss
    }
}
