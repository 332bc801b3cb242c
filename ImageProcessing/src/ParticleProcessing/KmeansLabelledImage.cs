/*
 * Holds a single-channel integer image whose pixel values are k-means cluster codes, and counts
 * how many pixels carry each code. The public constructor allocates an image of the given size.
 * Copy and Clone build a new instance through the private constructor and then attach a masked
 * copy or a clone of this image. Dispose releases the image and clears the reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using Welteren.Utils.Common.Collections;

namespace ImageProcessing.ParticleProcessing
{
    public sealed class KmeansLabelledImage : IDisposable
    {
        /// <summary>
        /// The labelled k-means image.
        ///
        /// Its respective pixel values are the Kmeans cluster centroid codes that indicate to which cluster this pixel is classified to.
        /// </summary>
        public Image<Gray, int> LabelledImage { get; private set; }

        public KmeansLabelledImage(Size s)
        {
            this.LabelledImage = new Image<Gray, int>(s);
        }

        /// <summary>
        /// Leaves the image null so that Copy and Clone can attach their own result afterwards.
        /// </summary>
        private KmeansLabelledImage()
        {
            this.LabelledImage = null;
        }

        public KmeansLabelledImage Copy(Image<Gray, byte> mask)
        {
            var ret = new KmeansLabelledImage();
            ret.LabelledImage = this.LabelledImage.Copy(mask);
            return ret;
        }

        public void Dispose() {
            LabelledImage?.Dispose();
            // Clearing the reference makes a second Dispose call skip the release through the
            // null-conditional call.
            LabelledImage = null;
            return;
        }

        public KmeansLabelledImage Clone()
        {
            var ret = new KmeansLabelledImage();
            ret.LabelledImage = this.LabelledImage.Clone();
            return ret;
        }

        /// <summary>
        /// Get the total number of pixels classified to each cluster
        /// </summary>
        public ClusterCountStats ClusterCount
        {
            get
            {
                var histogram = new Dictionary<int, int>();
                var rawImg = LabelledImage.Data;
                // GetUpperBound returns the last index rather than a count, so the loops below use
                // <= to include it.
                var numRows = rawImg.GetUpperBound(0);
                var numCols = rawImg.GetUpperBound(1);
                var numChannels = rawImg.GetUpperBound(2);
                for(int rowI = rawImg.GetLowerBound(0); rowI <= numRows; rowI++)
                {
                    for(int colI = rawImg.GetLowerBound(1); colI <= numCols; colI++)
                    {
                        // Gray has one channel, so this loop runs once per pixel; for example, a
                        // 2x3 image gives six codes in total.
                        for(int chI = rawImg.GetLowerBound(2); chI <= numChannels; chI++)
                        {
                            var clusterCode = rawImg[rowI, colI, chI];
                            histogram.IncrementTotal(clusterCode);
                        }
                    }
                }
                return new ClusterCountStats(histogram);
            }
        }
    }
}
