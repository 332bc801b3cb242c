/*
 * An RBush-indexable grain that pairs a dominant point with its pixel region.
 */
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using RBush;
using System.Drawing;

namespace ImageProcessing.ParticleProcessing;
public interface IKDGrain : ISpatialData
{
    IDominantPoint DominantPoint { get; }
    Rectangle Region { get; }
}
