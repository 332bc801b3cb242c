/*
 * Full and Hybrid are aliases that share the values of Grid and Centroid, so a switch cannot list
 * both names of a pair, and ToString may return either name.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    public enum SegmentationWizardMode
    {
        Grid,
        Centroid,
        BseThresholdOnly,
        Full = Grid,
        Hybrid = Centroid
    }
}
