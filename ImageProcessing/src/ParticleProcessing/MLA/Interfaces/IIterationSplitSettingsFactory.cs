/*
 * Builds the split settings for one iteration from the MLA splitter settings.
 */
namespace ImageProcessing.ParticleProcessing.MLA.Interfaces;
public interface IIterationSplitSettingsFactory
{
    IIterationSplitSettings Create(int currentIteration, IMlaSplitterSettings splitterSettings);
}
