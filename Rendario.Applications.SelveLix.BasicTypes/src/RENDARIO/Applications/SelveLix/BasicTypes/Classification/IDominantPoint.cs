/*
 * Describes one classified region of a particle: its dominant compositional range, bounds,
 * perimeter, pixel and greens counts, compressed mask and modal volume weights per compositional
 * range.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{

    public interface IDominantPoint
    {
        Guid Id { get; }
        SolidSolutionCompositionalRangeId DominantCompositionalRange { get; }

        Rectangle RegionBounds { get; }
        Point[] Perimeter { get; }

        long PixelCount { get; }
        double GreensCount { get; }
        ICompressedMaskStorage Mask { get; }
        bool IsLongAcquisition { get; }
        bool DoesPixelContainASingleMineralOnly { get; }
        IReadOnlyDictionary<SolidSolutionCompositionalRangeId, VolumeWeight> ModalMineralogy { get; }
        /// <summary>
        /// Associations is the only settable member here, so it can be assigned after the points
        /// exist; it maps other dominant points to a length in microns.
        /// </summary>
        IReadOnlyDictionary<IDominantPoint, LengthMicrons> Associations { get; set; }
    }
}
