/*
 * Per-iteration E, T and F values handed to each deagglomeration splitter.
 */
namespace ImageProcessing.ParticleProcessing.MLA;
public interface IIterationSplitSettings
{
    int EDeaggAmount { get; }
    int TDeaggPercent { get; }
    int FDeaggThresh { get; }
}
