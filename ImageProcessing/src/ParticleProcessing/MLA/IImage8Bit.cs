using Emgu.CV;
using Emgu.CV.Structure;

namespace ImageProcessing.ParticleProcessing.MLA;
/// <summary>
/// Easily track dispose conditions for 8bit images. 
/// While particle splitting tests, humongous 8bit images should be copied, not moved. But, when the particle is returned, 16 bit image data 
/// needs to be destroyed if and only if it is a copy. All functions were previously designed to acccept an Image<Gray, byte> as input. This is because 8 bit image
/// requirements account for well over 30% of the memory requirement for particle splitting. This interface aies in dispose identification while simultaneously
/// preventing further code changes
/// </summary>
public interface IImage8Bit
{
    Image<Gray, byte> Image { get; }
    /// <summary>
    /// Copies the image so other threads can use it without sharing the original.
    /// </summary>
    IImage8Bit CloneThreadSafe();
    /// <summary>
    /// Frees the image only if this instance is a clone. A shared tile image is left untouched.
    /// </summary>
    void DisposeClonedImage();
}
