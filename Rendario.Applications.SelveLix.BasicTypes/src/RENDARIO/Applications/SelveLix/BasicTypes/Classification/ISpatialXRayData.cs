using Autofac.Features.OwnedInstances;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using System;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// Retrieves the spectrum in an image, typically in the '.TRA' file.
    /// </summary>
    public interface ISpatialXRayData
    {
        /// <summary>
        /// SEM type recorded with the X-ray data.
        /// </summary>
        string SemType { get; }

        /// <summary>
        /// Gets the spectrum at the given exact location
        /// </summary>
        /// <param name="point">(0,0) represents the top left corner of the image.  Points must be non-negative and within the bounds of the image.</param>
        /// <returns></returns>
        ISpectrum GetSpectrumAtExactPoint(Point point);

        /// <summary>
        /// First try to find the smallest square of 3x3 pixels, 5x5 pixels, 7x7 pixels, etc centered at the given 'point' that contains X-rays.
        /// if that fails then search up to a maximum of 500x500 square, shooting out in each of 8 cardinal directions looking for X-rays.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="xrayPosition"></param>
        /// <returns></returns>
        ISpectrum GetSpectrumRepresentingPoint(Point point, out Point xrayPosition, out Guid? parentParticleId, out Guid? measuredPointId);

        /// <summary>
        /// Tells whether X-ray data exists at the point before it is read.
        /// </summary>
        bool IsDataAvailableAt(Point point);

        PixelClassification GetClassificationResultAtPoint(Point point);
    }

    /// <summary>
    /// The caller owns the created instance and disposes it through Owned.
    /// </summary>
    public delegate Owned<ISpatialXRayData> SpatialXRayDataFactory();
}
