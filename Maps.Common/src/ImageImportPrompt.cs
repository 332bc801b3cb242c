namespace Maps.Common.EventAggregatorTypes
{
    /// <summary>
    /// A request, published on the event aggregator, that the host asks the user for image data
    /// of one kind and imports it.
    /// </summary>
    public abstract class ImageImportPrompt
    {
    }

    /// <summary>
    /// Import of Leica fluorescence data.
    /// </summary>
    public class LeicaDataImportPrompt : ImageImportPrompt
    {
        public LeicaDataImportPrompt(string defaultDirectory = null)
        {
            DefaultDirectory = defaultDirectory;
        }

        public string DefaultDirectory { get; }
    }

    /// <summary>
    /// Import of Arctis data.
    /// </summary>
    public class ArctisDataImportPrompt : ImageImportPrompt
    {
        public ArctisDataImportPrompt(string defaultDirectory = null)
        {
            DefaultDirectory = defaultDirectory;
        }

        public string DefaultDirectory { get; }
    }
}
