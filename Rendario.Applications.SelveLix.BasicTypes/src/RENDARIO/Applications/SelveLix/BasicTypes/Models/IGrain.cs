/*
 * A grain carries its own id and its particle's id, and exposes read-only pixel area and weight.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public interface IGrain
    {
        Guid Id { get; }
        Guid ParticleId { get; }
        IGrainProperties Properties { get; }
    }
    public interface IGrainProperties
    {
        double PixelArea { get; }
        double Weight { get; }
    }
}
