/*
 * Recomputes segmentation property values from a single range percentage.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    public interface ISegmentationPropertyCalculator
    {
        void UpdatePropertiesValues(double rangePercent);
    }
}
