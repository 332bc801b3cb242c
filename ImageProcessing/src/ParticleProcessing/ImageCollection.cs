using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Emgu.CV;
using Emgu.CV.Structure;

namespace ImageProcessing.ParticleProcessing
{
    /// <summary>
    /// Holds a non-empty list of images of one size that share a region of interest; the size and
    /// ROI properties read the first image only.
    /// </summary>
    public class ImageCollection<TColor, TDepth> :IDisposable
        where TColor : struct, IColor
        where TDepth : new()
    {
        public List<Image<TColor, TDepth>> Images { get; }

        /// <summary>
        /// Writes each image as prefix_index.png with a zero-based index, so a prefix of "out" with
        /// three images gives out_0.png, out_1.png and out_2.png.
        /// </summary>
        public void Save(string imagePrefix)
        {
            for (int i = 0; i < this.Images.Count; i++)
            {
                var fName = imagePrefix + string.Format("_{0}.png", i);
                Images[i].Save(fName);
            }
            return;
        }

        public ImageCollection(Bitmap src)
            :this(new[] {src})
        { }

        public ImageCollection(IList<Bitmap> src)
        {
            // A null or empty list is rejected here because every size and ROI property reads the
            // first image.
            if(src == null || !src.Any())
            {
                throw new ArgumentNullException("src", "You must supply at least 1 image");
            }
            // Images are converted in the order given, so Images[i] matches src[i].
            Images = src.Select(im =>
            {
                // Make sure the translations to the EMGU image are thread safe
                lock (im)
                {
                    return im.ToImage<TColor, TDepth>();
                }

            }).ToList();
        }

        /// <summary>
        /// Every image is created at the same size, which is what the properties taken from the
        /// first image rely on.
        /// </summary>
        public ImageCollection(Size imageSize, int numImages)
        {
            if(numImages <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    "numImages",
                    "Must specify 1 or more images to create");
            }

            Images = new List<Image<TColor, TDepth>>(numImages);
            for(int imI =0; imI < numImages; imI++)
            {
                Images.Add(new Image<TColor, TDepth>(imageSize));
            }
        }

        /// <summary>
        /// Creates a collection with no images, to be filled by the copy functions
        /// </summary>
        private ImageCollection()
        {
            Images = new List<Image<TColor, TDepth>>();
        }

        /// <summary>
        /// Region of interest for all images in the collection
        /// </summary>
        public Rectangle ROI {
            // The getter returns the first image's ROI; it matches the rest only while the ROI is
            // changed through this setter.
            get { return Images.First().ROI; }
            set
            {
                // Setting the ROI on every image keeps them aligned so later per-pixel work covers
                // the same region in each.
                Images.ForEach(im => im.ROI = value);
            }
        }
        /// <summary>
        /// The Width of all Images in the collection
        /// </summary>
        public int Width {
            get { return Images.First().Width; }
        }
        /// <summary>
        /// The Height of all Images in the collection
        /// </summary>
        public int Height {
            get { return Images.First().Height; }
        }
        /// <summary>
        /// The Size of all the Images in the collection
        /// </summary>
        public Size Size {
            get { return Images.First().Size; }
        }
        /// <summary>
        /// The bounds of the region of interest (i.e. 0,0,Width,Height)
        /// </summary>
        public Rectangle Bounds {
            // Unlike ROI, this always starts at the origin and spans the first image's full width
            // and height.
            get { return new Rectangle(0, 0, Width, Height); }
        }

        /// <summary>
        /// Dispose all handled objects.
        /// </summary>
        public void Dispose()
        {
            // The null check lets a collection holding null entries still be disposed.
            Images.ForEach(im => im?.Dispose());

            return;
        }

        /// <summary>
        /// Make copies of all the Images in this collection and put them in a new
        /// image collection.
        /// </summary>
        /// <returns>An image collection with all the images in <see cref="Images"/> copied.</returns>
        /// <exception cref="ObjectDisposedException">Calling this function after Dispose is meaningless.</exception>
        public ImageCollection<TColor, TDepth> Copy(Image<Gray, byte> maskCopy)
        {
            // The private constructor starts with an empty list, so the result holds exactly one
            // copy per source image in the same order.
            var ret = new ImageCollection<TColor, TDepth>();
            foreach(var im in Images)
            {
                // Every image is copied through the same mask, so the copies stay aligned with
                // each other.
                ret.Images.Add(im.Copy(maskCopy));
            }
            return ret;
        }

        /// <summary>
        /// Make an image collection of the same count and size as the one in this object, but empty (all pixel values ==0)
        /// </summary>
        /// <returns>An image collection with the same size, count, but all pixels == 0!</returns>
        /// <exception cref="ObjectDisposedException">Calling this function after this object has been disposed is meaningless.</exception>
        public ImageCollection<TColor, TDepth> CreateEmptyCopy()
        {
            var ret = new ImageCollection<TColor, TDepth>();
            foreach (var im in Images)
            {
                // The new images take this collection's Width and Height rather than each source
                // image's own size.
                ret.Images.Add(CreateEmptyImageFromImageCollectionSize());
            }
            return ret;
        }


        /// <summary>
        /// Make a copy of the existing image collection's image size and count - but contianing all pixel values == 0
        /// </summary>
        public Image<TColor, TDepth> CreateEmptyImageFromImageCollectionSize()
        {
            return new Image<TColor, TDepth>(Width, Height);
        }

        /// <summary>
        /// Clone all images in this collection and return a new image collection with all of them.
        /// </summary>
        /// <returns>A ImageCollection with clones of all images in this object</returns>
        /// <exception cref="ObjectDisposedException">If this object has been disposed then calling this function is meaningless.
        /// </exception>
        public ImageCollection<TColor, TDepth> Clone()
        {
            var ret = new ImageCollection<TColor, TDepth>();
            foreach(var im in Images)
            {
                // Locks each source image while cloning, matching the per-image lock taken during
                // construction.
                lock (im)
                {
                    ret.Images.Add(im.Clone());
                }
            }
            return ret;
        }
    }
}
