/*
 * Analytics settings stored on a tile layer: a dataset Guid, an acquisition flag, mining sample
 * tags, a relative BSE pyramid path, visible-layer properties and segmentation options. Mining tag
 * validity is exposed through MiningTagsAreValid, its change event and a settable ValidationErrors
 * collection. CopyFrom takes another instance as its source.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.TileLayer.LayerData;

using System.Collections.ObjectModel;
using VisibleLayerData;

public interface IAnalyticsLayerData
{
    Guid FdiDatasetId { get; set; }
    bool IsAcquisitionEnabled { get; set; }
    string MineralogyProjectName { get; set; }
    string SurveyName { get; set; }
    string SampleName { get; set; }
    double SampleWeight { get; set; }
    string SizeFraction { get; set; }
    /// <summary>
    /// Nullable, unlike SampleWeight, so a missing weight percent can be told apart from zero.
    /// </summary>
    double? SizeFractionWeightPercent { get; set; }
    string Replicate { get; set; }
    string SurveyDescription { get; set; }
    string SampleDescription { get; set; }
    string RelativePathToBseChannelPyramid { get; set; }
    IAnalyticsVisibleLayerProperties AnalyticsVisibleLayerProperties { get; set; }
    void CopyFrom(IAnalyticsLayerData sourceLayerData);
    bool MiningTagsAreValid { get; }
    ObservableCollection<string> ValidationErrors { get; set; }
    event EventHandler MiningTagsAreValidChanged;
    bool SkipEdgeParticles { get; set; }
    string SegmentationSettingsName { get; set; }
}
