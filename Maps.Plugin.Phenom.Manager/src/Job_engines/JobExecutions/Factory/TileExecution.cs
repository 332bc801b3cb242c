namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory
{
    /// <summary>
    /// Enumeration of the execution types operating on a tile.
    /// </summary>
    public enum TileExecution
    {
        /// <summary>
        /// Move the stage to tile position.
        /// </summary>
        StageMove,

        /// <summary>
        /// Move focus (WD).
        /// </summary>
        Focus,

        /// <summary>
        /// Set the acquisition parameters.
        /// </summary>
        ParametersSet,
        
        /// <summary>
        /// Apply auto functions (AF, AB).
        /// </summary>
        AutoFunctions,
        
        /// <summary>
        /// Acquire image.
        /// </summary>
        Acquisition,

        /// <summary>
        /// Acquire EDS.
        /// </summary>
        EdsAcquisition,

        /// <summary>
        /// Process EDS.
        /// </summary>
        EdsProcessing,

        /// <summary>
        /// Tile preview.
        /// </summary>
        TilePreview,
    }
}
