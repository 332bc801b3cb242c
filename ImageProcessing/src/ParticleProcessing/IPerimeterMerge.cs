/*
 * Joins several fragment perimeters into one point array, with a settable maximum image pixel
 * count.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ImageProcessing.ParticleProcessing;
public interface IPerimeterMerge
{
    int MaximumImagePixelCount { get; set; }
    Point[] JoinPerimeters(ICollection<Point[]> particleFragmentPerimeters);
}
