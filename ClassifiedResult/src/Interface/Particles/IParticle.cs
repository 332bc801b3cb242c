/*
 * Describes a particle built from particle fragments, giving its pixel data, position, the size of
 * its measurement area and the tile provider it refers to.
 */
#region

using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using ClassifiedResult.Id;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Types;

#endregion

namespace ClassifiedResult.Interface.Particles
{
    public interface IParticle<T> : IPixelData<T> where T : struct
    {
        ParticleId Id { get; }

        // Used to position the classification map
        int Left { get; }
        int Top { get; }

        // measuremnt area of given particle
        long MeasurementWidth { get; }
        long MeasurementHeight { get; }

        /// <summary>
        /// Answers, per edge, whether the particle lies on that boundary of its measurement area.
        /// </summary>
        bool MeasurementBoundary(PixelEdge edge);

        IReadOnlyCollection<IParticleFragment<T>> Data { get; }

        /// <summary>
        /// Adds more fragments to the collection exposed by Data.
        /// </summary>
        void AddFragments(IEnumerable<IParticleFragment<T>> particleFragments);

        ITileProvider TileProvider { get; }
    }
}
