namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory
{
    /// <summary>
    /// Tile set execution type.
    /// </summary>
    public enum TileSetExecution
    {
        /// <summary>
        /// Tile set acquisition execution.
        /// </summary>
        Acquisition,

        /// <summary>
        /// Tile set preview execution.
        /// </summary>
        TilePreview,

        /// <summary>
        /// Tile set reprocessing data execution type.
        /// </summary>
        Reprocessing
    }
}
