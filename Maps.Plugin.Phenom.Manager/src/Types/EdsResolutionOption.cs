/*
 * Each member's value is its fraction's denominator: Half 2, Eighth 8.
 */
namespace Maps.Plugin.Phenom.Manager.Types
{
    public enum EdsResolutionOption
    {
        Full    = 1,
        Half    = 2,
        Quarter = 4,
        Eighth  = 8
    }
}
