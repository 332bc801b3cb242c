/*
 * A factory picks a particle splitter by algorithm. The splitter finds particle fragments in a
 * tile from the tile's 8-bit grayscale BSE image and settings, and can be asked to produce testing
 * results. Those results collect named, timed step images that can be saved to a directory.
 */
using ClassifiedResult.Interface.DataSource;
using Emgu.CV;
using System;
using System.Collections.Generic;

namespace ClassifiedResult.Interface.Particles;
public interface IParticleSplitterFactory
{
    IParticlesSplitter Create(ParticleSplitterAlgorithm alg);
}

public interface IParticlesSplitter : IDisposable
{
    /// <summary>
    /// Cancellation is passed through, and testing output is only requested when the flag is set.
    /// </summary>
    ImageProcessing.ParticleProcessing.IParticlesSeparationResult FindParticleFragments(
        ITile tile,
        Emgu.CV.Image<Emgu.CV.Structure.Gray, byte> tileBseImage,
        ImageProcessing.ParticleProcessing.IParticleSplitterSettings particleSplitterSetting,
        System.Threading.CancellationToken cancellationToken,
        bool produceTestingResults = false);

    IParticleSplittingTestResults SaveTestingResults(string destinationDirectory);
}

public interface IParticleSplittingStepResult
{
    TimeSpan ProcessingTime { get; }
    string Name { get; }
    void SaveResultImage(string directory);
    string GetImageResultFile();
}

public interface IParticleSplittingTestResults
{
    TimeSpan TotalProcessingTime { get; set; }
    List<IParticleSplittingStepResult> StepResults { get; }

    void SaveResults(string destionationDir);

    /// <summary>
    /// Records one named step with its duration and the resulting image matrix.
    /// </summary>
    void AddResult(string processName, TimeSpan timeItTook, Mat resultingImage);
}
