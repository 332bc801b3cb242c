/*
 * Holds per-region image statistics, a brightest dominant pixel value and an 8-bit BSE histogram,
 * and merges a group of them into one.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;

namespace RENDARIO.Applications.SelveLix.BasicTypes.Classification.Pyramids.RawAccess
{
    public class ImageRegionStatistics
    {
        public ImageRegionStatistics(double brightestDominantPixel, Histogram8Bit bseHistogram)
        {
            BrightestDominantPixel = brightestDominantPixel;
            BseHistogram = bseHistogram;
        }

        public double BrightestDominantPixel { get; set; }

        public Histogram8Bit BseHistogram { get; }

        /// <summary>
        /// Brightest is the maximum over the group, starting from -1.0. The histogram is a new
        /// Histogram8Bit built from the first region's histogram, and each later one is added with
        /// AddFrom and a factor of 1.0. An empty group gives -1.0 and a null histogram.
        /// </summary>
        public static ImageRegionStatistics Combine(IEnumerable<ImageRegionStatistics> group)
        {
            var brightest = -1.0;
            Histogram8Bit histo = null;
            foreach (var region in group)
            {
                brightest = Math.Max(brightest, region.BrightestDominantPixel);
                if (histo == null)
                {
                    histo = new Histogram8Bit(region.BseHistogram);
                }
                else
                {
                    histo.AddFrom(region.BseHistogram, 1.0);
                }
                
            }

            return new ImageRegionStatistics(brightest, histo);
        }
    }
}
