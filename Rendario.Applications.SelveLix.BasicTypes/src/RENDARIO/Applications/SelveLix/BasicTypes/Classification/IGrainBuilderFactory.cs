/*
 * Builds a grain builder bound to one tileset, its stitch layout, a background BSE threshold and a
 * pixel resolution.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Report.Types;
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IGrainBuilderFactory
    {
        IGrainBuilder Create(Guid tilesetId, IStitchInformation stitchInformation, double backgroundBseThreshold, MicronsPerPixel pixelResolution);
    }
}
