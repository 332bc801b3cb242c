/*
 * Turns one collected X-ray spectrum and its location into a MeasuredPoint, together with its tile
 * position and spectrum id.
 */
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeasuredPointCreator
    {
        MeasuredPoint CreateMeasuredPointFromXray(ISpectrumAndLocation collectedXRay, Point tile, int spectrumId);
    }
}
