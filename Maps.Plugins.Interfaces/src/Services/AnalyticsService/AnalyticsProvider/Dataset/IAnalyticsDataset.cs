/*
 * Describes one analytics dataset as a provider exposes it: its acquisition state and enablement,
 * setup, acquiring image results, stopping and batch acquisition, channels and channel groups,
 * metadata, typed parameters, templates and saving. Most changeable values are paired with a
 * change event. Setup and Acquire sit beside CanSetup and CanAcquire flags and hint strings that
 * callers can check first.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;

using AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
using AnalyticsProvider.TileLayer.LayerData;

public interface IAnalyticsDataset
{
    AcquisitionState AcquisitionState { get; }
    event EventHandler ProcessingFinished;
    event EventHandler ChannelListChanged;
    event EventHandler<IImageResult> onImageResultAvailable;
    string AcquisitionDescription { get; }
    event EventHandler AcquisitionDescriptionChanged;
    Guid Id { get; }
    bool IsAcquisitionEnabled { get; set; }
    event EventHandler IsAcquisitionEnabledChanged;
    IAnalyticsSetupResult Setup();
    void Reset();
    bool CanSetup { get; }
    string SetupHint { get; }
    event EventHandler SetupHintChanged;
    /// <summary>
    /// Returns the image results of one acquisition as a list; each result carries its path,
    /// channel Guid, metadata and the parameters used.
    /// </summary>
    List<IImageResult> Acquire(AcquisitionParameters acquisitionParameters);
    bool CanAcquire { get; }
    event EventHandler CanAcquireChanged;
    string CanAcquireHint { get; }
    void Stop();
    List<IChannel> Channels { get; }
    Dictionary<string, string> Metadata { get; }
    event EventHandler MetadataChanged;
    /// <summary>
    /// The template carries the same acquisition flag, recipe and segmentation name fields that
    /// this interface exposes.
    /// </summary>
    void ApplyTemplate(IAnalyticsTemplate analyticsTemplate);
    IAnalyticsDatasetParameters DatasetParameters { get; }
    bool HasNanominRecipeSelected { get; }
    string NanominProcessingRecipe { get; }
    string SegmentationSettingsName { get; set; }
    event Action SegmentationSettingsNameChanged;
    string GetExtraFilesDirectory(IConfigurationProvider projectConfigurationProvider = null);
    /// <summary>
    /// Both saving and the extra files lookup take an optional configuration provider that defaults
    /// to null.
    /// </summary>
    void Save(IConfigurationProvider projectConfigurationProvider = null);
    List<IAnalyticsChannelGroup> ChannelGroups { get; }
    void Copy(IAnalyticsDataset analyticsDataset);
    void StartBatchAcquisition();
    void StopBatchAcquisition();
    string Workspace { get; }
    TimeSpan EstimatedTime { get; }
}
