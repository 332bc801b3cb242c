/*
 * Finds a grain's interior centroid from mask and BSE arrays at a resolution, or a double centroid
 * plus bounds from a perimeter.
 */
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common.Geometry;
using System;
using System.Drawing;

namespace ImageProcessing.MaskProcessing;
public interface ICentroidFactory
{
    Point FindInteriorCentroid(byte[,,] mask, byte[,,] bse, Size grainSize, MicronsPerPixel imageResolution);
    Tuple<PointDouble, Rectangle> FindCentroidFromPerimeter(Point[] perimeter);
}
