/*
 * MLA splitter settings: loop iteration count, split type sequence, and E, T and F amounts with
 * step sizes.
 */
namespace ImageProcessing.ParticleProcessing;
public interface IMlaSplitterSettings
{
    int LoopIterations { get; }
    SplitType[] SplitSequence { get; }
    int EDeaggAmount { get; }
    int TDeaggPercent { get; }
    int FDeaggThresh { get; }
    int EStepSize { get; }
    int TStepSize { get; }
    int FStepSize { get; }
}
