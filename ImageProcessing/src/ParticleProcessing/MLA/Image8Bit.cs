/*
 * Wraps an 8-bit grayscale image. Only copies made by CloneThreadSafe are marked as clones, so
 * DisposeClonedImage frees those and leaves a wrapper around a caller's image alone.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class Image8Bit : IImage8Bit
    {
        private bool _wasCloned;
        public Image<Gray, byte> Image { get; private set; }
        public Image8Bit(Image<Gray, byte> image)
        {
            Image = image;
        }

        public IImage8Bit CloneThreadSafe()
        {
            // Locks on the image instance itself, so clones of one image made from several threads
            // do not overlap.
            lock (Image)
            {
                return new Image8Bit(Image.Clone()){_wasCloned = true};
            }
        }

        public void DisposeClonedImage()
        {
            if (_wasCloned)
            {
                _wasCloned = false;
                Image?.Dispose();
                Image = null;
            }
        }
    }
}
