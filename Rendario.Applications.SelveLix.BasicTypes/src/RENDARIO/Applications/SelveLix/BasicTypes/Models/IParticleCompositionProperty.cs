/*
 * An identified entry whose pixel area, density and weight are doubles.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public interface IParticleCompositionProperty
    {
        Guid Id { get; }
        double PixelArea { get; }
        double Density { get; }
        double Weight { get; }
    }
}
