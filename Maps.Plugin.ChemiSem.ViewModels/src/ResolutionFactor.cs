/*
 * Lists divisor values, each a power of two from 1 to 16.
 */
namespace Maps.Plugin.ChemiSem.ViewModels
{
    public enum ResolutionFactor
    {
        Full = 1,
        Half = 2,
        Quarter = 4,
        Eighth = 8,
        Sixteenth = 16,
    }
}
