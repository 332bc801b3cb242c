/*
 * Creates a particle of pixel type T from a particle id, a sequence of fragments, the dataset's
 * width and height, and a tile provider.
 */
#region

using System.Collections.Generic;
using ClassifiedResult.Id;
using ClassifiedResult.Interface.DataSource;

#endregion

namespace ClassifiedResult.Interface.Particles
{
    public interface IParticleFactory<T> where T : struct
    {
        IParticle<T> CreateParticle(ParticleId particleId,
                                    IEnumerable<IParticleFragment<T>> fragments,
                                    long datasetWidth,
                                    long datasetHeight,
                                    ITileProvider tileProvider);
    }
}
