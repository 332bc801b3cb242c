namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory
{
    /// <summary>
    /// Enumeration of all the job execution type that are not acquisition type.
    /// </summary>
    public enum GeneralExecution
    {
        /// <summary>
        /// Acquisition of the nav cam image.
        /// </summary>
        NavCamAcquisition,

        /// <summary>
        /// Snapshot aqcuisition.
        /// </summary>
        Snapshot
    }
}
