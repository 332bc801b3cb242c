/*
 * Two segmentation adjustment levels; Simple has the value zero, so it is the default for an unset
 * field.
 */
namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Common
{
    public enum AdjustmentMode
    {
        Simple,
        Advanced
    }
}
