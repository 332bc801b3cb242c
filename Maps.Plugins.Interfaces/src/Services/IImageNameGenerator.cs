namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Creates image names for tile layers which are based on the given parameters
    /// </summary>
    public interface IImageNameGenerator
    {
        /// <summary>
        /// Create image name for specified parameter list and current execution list
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="plane"></param>
        /// <param name="channel"></param>
        /// <param name="timeFrame"></param>
        /// <param name="extension">Filename extension to use, will be added if missing</param>
        /// <returns>Current Execution prefix + ChannelName + row_000_column_000.tif (depending on number of rows and columns;
        /// extention has to be added by user or changed afterwards</returns>
        string GetTileFilename(int row, int column, int plane, int channel, int timeFrame, string extension);

        /// <summary>
        /// Create image name for specified parameter list and current execution list
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="plane"></param>
        /// <param name="channel"></param>
        /// <param name="timeFrame"></param>
        /// <param name="pluginInfo">Attach plugin identifier</param>
        /// <param name="extension">Filename extension to use, will be added if missing</param>
        /// <returns>Current Execution prefix + _identifier + ChannelName + row_000_column_000.tif (depending on number of rows and columns;
        /// extention has to be added by user or changed afterwards</returns>
        string GetTileFilename(int row, int column, int plane, int channel, int timeFrame, string pluginInfo, string extension);

        /// <summary>
        /// Split tile image filename into raw file name and propiretory data.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="rawFilename"></param>
        /// <param name="pluginInfo"></param>
        /// <param name="extension"></param>
        void SplitTileFilename(string filename, out string rawFilename, out string pluginInfo, out string extension);

        /// <summary>
        /// Retrieves full image path
        /// </summary>
        /// <param name="imageLayerGuid"></param>
        /// <returns>Full image path</returns>
        string GetImagePath(System.Guid imageLayerGuid);
    }
}
