/*
 * Lists the standards that can be chosen, with None as the default value.
 */
namespace Maps.Mineralogy.Plugin.Common
{
    public enum StandardChoice
    {
        None,
        Barite,
        Calcite,
        Chalcopyrite,
        Copper,
        Galena,
        Gold,
        Silver,
        Quartz,
        Rutile
    }
}
