using ImageProcessing.ParticleProcessing;
using ImageProcessing.ParticleProcessing.MLA;
using Rendario.Applications.SelveLix.Report.Types;

namespace ImageProcessing.ParticleProcessing;
/// <summary>
/// Particle splitting performance benefits greatly from condensing all data points down to 8 bit values.
/// To acheive this and illustrate that it is not a reversable operation, this interface was developed.
/// bseData returns a byte image containing the tile image data compressed into 8 bits. 
/// bseThreshold returns the value used to delineate between background and foreground points in the bse data. 
/// Background points have has a value lower than the background threshold, forground points have a value higher than the background threshold.
/// Generally, for 8 bit images, it is strongly recommended that the background threshold is 1.
/// regionsOfSignificance returns an integer indicating the number of pixels that must be in a found region for it to be considerd a viable particle. 
/// If you're working with very high resolution Bse tiles (>20,000 px width) it is recommended this value stays higher  (>200) to reduce noise.
/// </summary>
public interface IParticleSplitterSettings
{
    /// <summary>
    /// Background thersholds are reccomended to be 1 for RGB images
    /// </summary>
    short BackgroundThreshold { get; }

    /// <summary>
    /// Particle splitting uses a special 8 bit BSE image array. 
    /// This will return the original background threshold value used in the original BSE image - for particle splitting, use the 8 bit BseData
    /// and if consistency with BseData should be kept, use 'BackgroundThreshold'
    /// </summary>
    double BackgroundThresholdAsRawValue { get; }

    /// <summary>
    /// The number of microns in each pixel unit - must be the same for both X and Y,
    /// one area per pixel
    /// </summary>
    MicronsPerPixel BsePixelSize { get; }

    /// <summary>
    /// The minimum identifiable feature size 
    /// This value only applies to size retion segmentation
    /// </summary>
    LengthMicrons MinimumParticleSize { get; }

    /// <summary>
    /// Returns the minimum useful particle size in a number of pixels
    /// </summary>
    int MinimumParticleSizeInPixels { get; }

    MlaSplitterSettings MlaSplitSettings { get; }
}
